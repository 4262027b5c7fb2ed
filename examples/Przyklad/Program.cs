using System;
using AlleOplaty;

// aukcja w kategorii ogolnej: cena wywolawcza 10 zl, minimalna 200 zl, sprzedana za 250 zl
allegro aukcja = new allegro();
aukcja.kategoria("2");
aukcja.typAukcji("1");
aukcja.cenaWywolawcza(10);
aukcja.cenaMinimalna(200);
aukcja.cenaKoncowa(250);
aukcja.zdjecia(3);
aukcja.pogrubienie(true);
aukcja.czasTrwania("14");

// Final 250 reaches the minimum 200, so sumuj zeroes the listing fee: total 2.4, commission 8.
Console.WriteLine("Oplaty:   " + aukcja.sumuj());
Console.WriteLine("Prowizja: " + aukcja.prowizja());
Console.WriteLine("Straty:   " + aukcja.straty());
Console.WriteLine("Zysk:     " + aukcja.zysk());
