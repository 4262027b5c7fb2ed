/*
 * Computes the fees, commission and profit of an auction listing from values passed in through
 * setter-style methods. Each setter stores its input and recalculates the matching fee field.
 * typAukcji, cenaMinimalna, cenaKupTeraz, sprzedanych and cenaKoncowa also re-run cenaWywolawcza,
 * so the listing fee follows the current reserve, final price, unit count and type. Fees read
 * katego and other stored state, so call order matters; sumuj re-runs cenaWywolawcza to refresh
 * the listing fee. straty adds the fee sum from sumuj to the commission from prowizja, and zysk
 * subtracts that total from revenue.
 */
using System;
namespace AlleOplaty
{
    public class allegro
    {
        public double kosztWystawienie = 0;//zwiazany z cena wywolawcza
        public double kosztMinimalna = 0;
        /// <summary>
        /// cenaKoncowa zeroes kosztMinimalna once the reserve is reached and restores it from this
        /// copy when the final price drops below the reserve again.
        /// </summary>
        public double kosztMinimalna2 = 0;//zapasowa
        public double kosztKupTeraz = 0;
        public double kosztZdjec = 0;
        public double kosztZdjecDuze = 0;
        public double kosztDniAukcji = 0;
        public double cenaMiniaturki = 0;
        public double cenaPogrobienia = 0;
        public double cenaWyroznienie = 0;
        public double cenaStrKategorii = 0;
        public double cenaStrGlowna = 0;
        public double kategoriaLubGlowna = 0; //suma z strony gl. i kategorii i ew rabatu za oba produkty
        public double kwotaWystawienie = 0;
        public double kwotaMinimalna = 0;
        public double kwotaKupTeraz = 0;
        public double kwotaKoncowa = 0;
        public double plany = 0;
        /// <summary>
        /// Starts at 1, so prowizja and zysk count one unit until sprzedanych is called.
        /// </summary>
        int sprzedanychSztuk = 1;
        int zadeklSztuki = 1;
        int iloscZdjec;
        int iloscZdjecDuze;
        /// <summary>
        /// Value 2 makes cenaWywolawcza multiply its base by sold units and skip zeroing the base
        /// once the reserve is reached.
        /// </summary>
        int typAuk = 1;
        int czasAukcji;
        private int katego;

        /// <summary>
        /// Int16.Parse throws on non-numeric text. Values outside 1–4 match no branch in
        /// cenaWywolawcza or prowizja, so kosztWystawienie keeps its old value and prowizja returns
        /// 0.
        /// </summary>
        public void kategoria(string _kategoria)
        { katego = Int16.Parse(_kategoria); }

        public void typAukcji(string _typ)
        {
            typAuk = Int16.Parse(_typ);
            cenaWywolawcza(kwotaWystawienie);
        }

        /// <summary>
        /// The fee base is the given price, replaced by the reserve when one is set. Example:
        /// katego 1, type 2, 3 units, no reserve, price 20 gives base 60, and 60*0.015 = 0.9.
        /// </summary>
        public void cenaWywolawcza(double cena)
        {
            // Stores the price passed in, even when the base is replaced, so refresh calls can
            // pass kwotaWystawienie back unchanged.
            kwotaWystawienie = cena;
            if (kwotaMinimalna > 0) { cena = kwotaMinimalna; }
            // For types other than 2, a final price at or above the reserve (including both at
            // their default 0) sets the base to 0, and every category table then charges 0.
            if (typAuk != 2 && kwotaKoncowa >= kwotaMinimalna) { cena = 0; }
            if (typAuk == 2) { cena *= sprzedanychSztuk; }

            if (katego == 2)
            {
                if (cena < 1) { kosztWystawienie = 0; }
                else if (1 <= cena && cena <= 9.99) { kosztWystawienie = 0.15; }
                else if (10 <= cena && cena <= 24.99) { kosztWystawienie = 0.25; }
                else if (25 <= cena && cena <= 49.99) { kosztWystawienie = 0.50; }
                else if (50 <= cena && cena <= 249.99) { kosztWystawienie = 1.00; }
                else if (250 <= cena) { kosztWystawienie = 2.00; }
            }
            else if (katego == 1 || katego == 4)
            {
                // 1.5% with a floor of 0.1 and a cap of 1.5: a base of 5 gives 0.075, which is
                // raised to 0.1; a base of 200 gives 3, which is capped at 1.5.
                if (cena < 1) { kosztWystawienie = 0; }
                else if (cena * 0.015 < 0.1) { kosztWystawienie = 0.1; }
                else if (cena * 0.015 < 1.5) { kosztWystawienie = cena * 0.015; }
                else { kosztWystawienie = 1.5; }
            }
            else if (katego == 3)
            {
                // 0.75% with a floor of 0.05 and a cap of 1: a base of 40 gives 0.3.
                if (cena < 1) { kosztWystawienie = 0; }
                else if (cena * 0.0075 < 0.05) { kosztWystawienie = 0.05; }
                else if (cena * 0.0075 < 1) { kosztWystawienie = cena * 0.0075; }
                else { kosztWystawienie = 1; }
            }
        }

        public void cenaMinimalna(double cena)
        {
            kwotaMinimalna = cena;
            // 1% clamped to the range 2–50: 100 gives 2, 1000 gives 10, 10000 gives 50. Zero means
            // no reserve and no fee.
            if (cena == 0) { kosztMinimalna = 0; }
            else if (cena * 0.01 < 2) { kosztMinimalna = 2; }
            else if (cena * 0.01 > 50) { kosztMinimalna = 50; }
            else { kosztMinimalna = cena * 0.01; }
            kosztMinimalna2 = kosztMinimalna;
            // Passing the reserve here also stores it in kwotaWystawienie.
            cenaWywolawcza(cena);
        }

        public void cenaKupTeraz(double cena)
        {
            kwotaKupTeraz = cena;
            // The flat 0.05 applies only when a starting price is set.
            if (kwotaWystawienie != 0) { kosztKupTeraz = 0.05; }
            else { kosztKupTeraz = 0; }
            // With no reserve, the base becomes the buy-now price times the declared units, and
            // kwotaWystawienie is overwritten with that product.
            if (kwotaMinimalna == 0)
            {
                cenaWywolawcza(cena * zadeklSztuki);
            }
        }

        public void cenaKoncowa(double cena)
        {
            kwotaKoncowa = cena;
            // With the default reserve of 0, any non-negative final price takes this branch.
            if (cena >= kwotaMinimalna)
            {
                kosztMinimalna = 0;
                // Zeroing first means a base that matches no branch still ends with a fee of 0.
                if (katego != 2) { kosztWystawienie = 0; cenaWywolawcza(kwotaWystawienie); }
            }
            else
            {
                kosztMinimalna = kosztMinimalna2;
            }
        }

        public void zadeklarowaneSztuki(int ilosc)
        {
            // Only cenaKupTeraz reads this value, so set it before calling cenaKupTeraz.
            zadeklSztuki = ilosc;
        }

        public void sprzedanych(int ilosc)
        {
            sprzedanychSztuk = ilosc;
            // The unit count changes the base for type 2, so the listing fee is recalculated.
            cenaWywolawcza(kwotaWystawienie);
        }

        public void planowanie(bool wybor)
        {
            if (wybor) { plany = 0.05; }
            else { plany = 0; }
        }

        public void zdjecia(int ilosc)
        {
            iloscZdjec = ilosc;
            // The first photo is free: 4 photos cost 0.1*3 = 0.3.
            if (ilosc < 2) { kosztZdjec = 0; }
            else { kosztZdjec = 0.1 * (ilosc - 1); }
        }

        public void zdjeciaDuze(int ilosc)
        {
            iloscZdjecDuze = ilosc;
            // Every large photo is charged: 3 photos cost 0.3.
            kosztZdjecDuze = ilosc * 0.1;
        }

        public void miniaturka(bool wybor)
        {
            // Reads the current katego, so call this after kategoria.
            if (wybor && katego == 2) { cenaMiniaturki = 0.15; }
            else { cenaMiniaturki = 0; }
        }

        public void pogrubienie(bool wybor)
        {
            if (wybor) { cenaPogrobienia = 2; }
            else { cenaPogrobienia = 0; }
        }

        public void wyroznienie(bool wybor)
        {
            if (wybor) { cenaWyroznienie = 12; }
            else { cenaWyroznienie = 0; }
        }

        public void strKategorii(bool wybor)
        {
            if (wybor) { cenaStrKategorii = 29; }
            else { cenaStrKategorii = 0; }
            // sumuj counts kategoriaLubGlowna, not the two separate prices. Choosing both gives
            // 119 instead of 29+99 = 128.
            if (wybor && cenaStrGlowna != 0) { kategoriaLubGlowna = 119; }// rabat za oba produkty
            else if (!wybor && cenaStrGlowna != 0) { kategoriaLubGlowna = cenaStrGlowna; }
            else { kategoriaLubGlowna = cenaStrKategorii; }
        }

        public void strGlowna(bool wybor)
        {
            if (wybor) { cenaStrGlowna = 99; }
            else { cenaStrGlowna = 0; }
            // Mirrors strKategorii, so either call order leaves the same combined value.
            if (wybor && cenaStrKategorii != 0) { kategoriaLubGlowna = 119; }
            else if (!wybor && cenaStrKategorii != 0) { kategoriaLubGlowna = cenaStrKategorii; }
            else { kategoriaLubGlowna = cenaStrGlowna; }
        }

         public void czasTrwania(string _czas)
        {
            Int16 result;
            // TryParse leaves result at 0 on bad text, so only a parsed value of exactly 14 adds
            // the 0.2 fee.
            Int16.TryParse(_czas,out result);
            czasAukcji = result;
            if(result==14)kosztDniAukcji =0.2;
            else kosztDniAukcji = 0;
       }

        public double prowizja()
        {
            // Zero or negative units give a commission of 0.
            if (sprzedanychSztuk > 0)
            {
                double prow = 0;
                // Tiers are marginal. Each fixed amount equals the commission at the tier's lower
                // edge: 50*0.025 = 1.25, then 1.25+950*0.019 = 19.30, then 19.30+4000*0.0095 =
                // 57.30. A final price of 200 with 2 units gives (1.25+150*0.019)*2 = 8.20.
                if (katego == 1)
                {
                    if (kwotaKoncowa <= 50) { prow = sprzedanychSztuk * (kwotaKoncowa * 0.025); }
                    else if (50 < kwotaKoncowa && kwotaKoncowa <= 1000) { prow = sprzedanychSztuk * (1.25 + (kwotaKoncowa - 50) * 0.019); }
                    else if (1000 < kwotaKoncowa && kwotaKoncowa <= 5000) { prow = sprzedanychSztuk * (19.30 + (kwotaKoncowa - 1000) * 0.0095); }
                    else if (5000 < kwotaKoncowa) { prow = sprzedanychSztuk * (57.30 + (kwotaKoncowa - 5000) * 0.003); }
                }
                else if (katego == 2)
                {
                    if (kwotaKoncowa <= 50) { prow = sprzedanychSztuk * (kwotaKoncowa * 0.04); }
                    else if (50 < kwotaKoncowa && kwotaKoncowa <= 1000) { prow = sprzedanychSztuk * (2 + (kwotaKoncowa - 50) * 0.03); }
                    else if (1000 < kwotaKoncowa && kwotaKoncowa <= 5000) { prow = sprzedanychSztuk * (30.50 + (kwotaKoncowa - 1000) * 0.015); }
                    else if (5000 < kwotaKoncowa) { prow = sprzedanychSztuk * (90.50 + (kwotaKoncowa - 5000) * 0.005); }
                }
                else if (katego == 3)
                {
                    // The fixed amount 38.13 is 2.5+950*0.0375 = 38.125 rounded up.
                    if (kwotaKoncowa <= 50) { prow = sprzedanychSztuk * (kwotaKoncowa * 0.05); }
                    else if (50 < kwotaKoncowa && kwotaKoncowa <= 1000) { prow = sprzedanychSztuk * (2.50 + (kwotaKoncowa - 50) * 0.0375); }
                    else if (1000 < kwotaKoncowa && kwotaKoncowa <= 5000) { prow = sprzedanychSztuk * (38.13 + (kwotaKoncowa - 1000) * 0.019); }
                    else if (5000 < kwotaKoncowa) { prow = sprzedanychSztuk * (114.13 + (kwotaKoncowa - 5000) * 0.006); }
                }
                else if (katego == 4)
                {
                    if (kwotaKoncowa <= 50) { prow = sprzedanychSztuk * (kwotaKoncowa * 0.06); }
                    else if (50 < kwotaKoncowa && kwotaKoncowa <= 1000) { prow = sprzedanychSztuk * (3 + (kwotaKoncowa - 50) * 0.045); }
                    else if (1000 < kwotaKoncowa && kwotaKoncowa <= 5000) { prow = sprzedanychSztuk * (45.75 + (kwotaKoncowa - 1000) * 0.0225); }
                    else if (5000 < kwotaKoncowa) { prow = sprzedanychSztuk * (135.75 + (kwotaKoncowa - 5000) * 0.0075); }
                }
                return Math.Round(prow, 2);
            }
            else { return 0; }
        }
        public double sumuj()
        {
            cenaWywolawcza(kwotaWystawienie);//odswieza sume na przypadek jesli wartosc koszt m byla > niz wartosc koszt w                                 
            // Every fee field is summed once, and the two page-promotion prices are counted only
            // through kategoriaLubGlowna.
            return Math.Round(kosztWystawienie + kosztMinimalna + kosztKupTeraz + plany + kosztZdjec + cenaMiniaturki + kosztDniAukcji + cenaPogrobienia + cenaWyroznienie + kategoriaLubGlowna + kosztZdjecDuze, 2);
        }
        public double straty()                     //suma kosztów całkowita - łącznie z prowizją
        {
            // Through sumuj, this also refreshes the listing fee before totalling.
            return sumuj() + prowizja();
        }

        public double zysk()
        {
            // Revenue is units times the final price. With 2 units at 200, katego 1 and no other
            // fees, the result is 400 - 8.20 = 391.80.
            return sprzedanychSztuk * kwotaKoncowa - straty();
        }
    }
}
