using System;
using System.Collections;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Pour le tri des langues
    /// On ne veut pas trier suivant l'ordre alphabétique,
    /// mais suivant la position de chaque langue dans le tableau ci-dessous.
    /// Les langues absentes du tableau sont placées après les autres.
    /// </summary>
    public class LanguageComparer : IComparer
    {
        private readonly int[]
            _langTab;

        public LanguageComparer()
        {
            // Display order is the position in this array, not the numeric value.
            _langTab =
                new[]
                    {
                        (int)Language.Danish, //Dansk
                        (int)Language.German, //Deutsch
                        (int)Language.English, //English(United Kingdom)
                        (int)Language.Spanish, //Español
                        (int)Language.French, //Français
                        (int)Language.Croatian, //Hrvatski
                        (int)Language.Italian, //Italiano
                        (int)Language.Hungary, //Magyar
                        (int)Language.Dutch, //Nederlands
                        (int)Language.Norwegian, //Norsk
                        (int)Language.Polish, //Polski
                        (int)Language.Portuguese, //Português
                        (int)Language.Russian, //Russian
                        (int)Language.Swedish, //Svenska
                        (int)Language.Slovenian, //Slovenščina
                        (int)Language.Turkish, //Türkçe
                        (int)Language.Chinese  //Chinese(PRC)
                    };
        }

        /// <summary>
        /// Convert.ToInt32 throws if either argument is not numeric; null converts to 0, which is
        /// not in the table and so sorts last.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            // 1000 exceeds every table index, so unlisted values tie with each other and sort
            // after all listed ones.
            int
                langValueX = Convert.ToInt32(x),
                langValueY = Convert.ToInt32(y),
                indexX = 1000,
                indexY = 1000;
            for (int i = 0; i < _langTab.Length; i++)
            {
                if (_langTab[i] == langValueX)
                {
                    indexX = i;
                }
                if (_langTab[i] == langValueY)
                {
                    indexY = i;
                }
            }
            // Math.Sign keeps the result to -1, 0 or 1; with indexes capped at 1000 the
            // subtraction cannot overflow.
            return Math.Sign(indexX - indexY);
        }
    }
}
