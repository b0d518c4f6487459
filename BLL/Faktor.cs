using System.Collections.Generic;
using CommonLayer;
using DAL;

namespace BLL
{
    public class FaktorLine
    {
        public string KalaId { get; set; }
        public string Number { get; set; }
        public string Price { get; set; }
    }

    /// <summary>
    /// A document of one of the four kinds: its number (sanadid), invoice number (fakid), date,
    /// the customer (Cid) or a typed name, and its lines.
    /// </summary>
    public class Faktor
    {
        public FaktorMod Mod { get; set; }
        public string SanadId { get; set; }
        public string FakId { get; set; }
        public string Date { get; set; }
        public string Cid { get; set; }
        public string Name { get; set; }
        public List<FaktorLine> Lines { get; } = new List<FaktorLine>();

        public static string GetNewSanadId(FaktorMod mod)
        {
            switch (mod)
            {
                case FaktorMod.Frosh:
                    return new FroshMethods().GetNewFroshSanadId().ToString();
                case FaktorMod.Kharid:
                    return new KharidMethods().GetNewKharidSanadId().ToString();
                case FaktorMod.BazgashtFrosh:
                    return new BazgashtFroshMethods().GetNewBazgashtFroshSanadId().ToString();
                default:
                    return new BazgashtKharidMethods().GetNewBazgashtKharidSanadId().ToString();
            }
        }

        /// <summary>
        /// Writes every line under SanadId, keeps a typed name, moves the stock and, for a
        /// customer's sale or sale return, adds the total to the debt or takes it off.
        /// </summary>
        public void Save()
        {
            decimal total = 0;
            foreach (var l in Lines)
            {
                total += decimal.Parse(l.Number) * decimal.Parse(l.Price);
                switch (Mod)
                {
                    case FaktorMod.Frosh:
                        new FroshMethods().Insert(SanadId, FakId, l.KalaId, l.Number, l.Price, Date, Cid);
                        break;
                    case FaktorMod.Kharid:
                        new KharidMethods().Insert(SanadId, FakId, l.KalaId, l.Number, l.Price, Date);
                        break;
                    case FaktorMod.BazgashtFrosh:
                        new BazgashtFroshMethods().Insert(SanadId, FakId, l.KalaId, l.Number, l.Price, Date, Cid);
                        break;
                    case FaktorMod.BazgashtKharid:
                        new BazgashtKharidMethods().Insert(SanadId, FakId, l.KalaId, l.Number, l.Price, Date);
                        break;
                }
            }
            if (!string.IsNullOrEmpty(Name))
                new FroshMethods().InsertUnkhownName(SanadId, (int)Mod, Name);
            var stock = Anbar.GetAllMojodi();
            foreach (var l in Lines)
            {
                if (Mod == FaktorMod.Kharid || Mod == FaktorMod.BazgashtFrosh)
                {
                    new Anbar { KalaId = l.KalaId, Kharid = l.Price, Mojodi = l.Number }.Insert();
                    continue;
                }
                // A sale takes from the goods' rows oldest first; a purchase return from the row
                // at its purchase price.
                int rest = int.Parse(l.Number);
                foreach (var a in stock)
                {
                    if (rest == 0 || a.KalaId != l.KalaId || (Mod == FaktorMod.BazgashtKharid && decimal.Parse(a.Kharid) != decimal.Parse(l.Price)))
                        continue;
                    int take = System.Math.Min(rest, int.Parse(a.Mojodi));
                    a.Mojodi = (int.Parse(a.Mojodi) - take).ToString();
                    a.Update();
                    rest -= take;
                }
            }
            new AnbarMethods().DeleteZeroMojodi();
            if (!string.IsNullOrEmpty(Cid) && (Mod == FaktorMod.Frosh || Mod == FaktorMod.BazgashtFrosh))
                new CustomerMethods().AddToBedehkari(Cid, (Mod == FaktorMod.Frosh ? total : -total).ToString());
        }
    }
}
