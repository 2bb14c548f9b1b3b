using System;

namespace RandomApp
{
    class Program
    {
        static void Main(string[] args)
        {
            Random rnd = new Random();
            int rndSayi, enterSayi,i=0;
            // Next's upper bound is exclusive, so the secret is 0 to 9, never 10.
            rndSayi = rnd.Next(0, 10);
            Console.WriteLine(new string('-', 25) + "\n-> Random Değer Üretildi.\n-> Üretilen Random Değer 0 ile 9 Arasında Olabilir.\n" + new string('-', 25));
            // Counts at most three guesses: i takes 0, 1, 2, and i + 1 is the try number shown. A
            // correct guess leaves early through break.
            do
            {
                Console.Write("-> {0}. Tahminin: ", i + 1);
                // Empty, non-numeric or too large input is asked for again: continue skips i++.
                try
                {
                    enterSayi = Convert.ToInt32(Console.ReadLine());
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    continue;
                }
                if (rndSayi == enterSayi)
                {
                    Console.WriteLine(new string('-', 25) + "\nTebrik Ederim! {0} Deneme Hakkında Doğru Bildin.", i + 1);
                    Console.WriteLine("-> Bilgisayar Tarafından Üretilen Değer: " + rndSayi + "\n" + new string('-', 25));
                    break;
                }
                // Only after the third miss is the number revealed.
                if (i >= 2)
                {
                    Console.WriteLine(new string('-', 25) + "\nÜzgünüm Deneme Hakkın Doldu.");
                    Console.WriteLine("-> Bilgisayar Tarafından Üretilen Değer: " + rndSayi + "\n" + new string('-', 25));    
                }
                i++;
            } while (i <= 2);
            Console.ReadKey();


        }
    }
}
