/*
 * Picks a fixed System.Drawing colour for a small whole number through one switch, keeping no
 * state between calls, so the same number always yields the same colour and calls may come in any
 * order.
 */
using System.Drawing;

namespace MathTool
{
    public class ColorClass
    {
        /// <summary>
        /// Maps a series number to its chart colour; any value outside 0 to 20 is drawn grey.
        /// </summary>
        public Color getColor(int index)
        {
            Color colorValue = Color.Black;

            // Each case assigns and then breaks, so exactly one branch runs; for example index 3
            // gives OrangeRed and index 19 gives SaddleBrown.
            switch (index)
            {
                case 0:
                    colorValue = Color.Gold;
                    break;
                case 1:
                    colorValue = Color.Blue;
                    break;
                case 2:
                    colorValue = Color.DarkGreen;
                    break;
                case 3:
                    colorValue = Color.OrangeRed;
                    break;
                case 4:
                    colorValue = Color.DarkMagenta;
                    break;
                case 5:
                    colorValue = Color.DeepPink;
                    break;
                case 6:
                    colorValue = Color.CadetBlue;
                    break;
                case 7:
                    colorValue = Color.Tomato;
                    break;
                case 8:
                    colorValue = Color.DarkOrange;
                    break;
                case 9:
                    colorValue = Color.Cyan;
                    break;
                case 10:
                    colorValue = Color.Yellow;
                    break;
                case 11:
                    colorValue = Color.Pink;
                    break;
                case 12:
                    colorValue = Color.SeaGreen;
                    break;
                case 13:
                    colorValue = Color.Coral;
                    break;
                case 14:
                    colorValue = Color.Teal;
                    break;
                case 15:
                    colorValue = Color.SteelBlue;
                    break;
                case 16:
                    colorValue = Color.Wheat;
                    break;
                case 17:
                    colorValue = Color.Silver;
                    break;
                case 18:
                    colorValue = Color.Snow;
                    break;
                case 19:
                    colorValue = Color.SaddleBrown;
                    break;
                // Same colour as 11.
                case 20:
                    // Because 11 and 20 share Pink, the returned colour alone cannot tell those
                    // two numbers apart.
                    colorValue = Color.Pink;
                    break;
                // Every number below 0 or above 20 lands here, e.g. -1 and 21 each give Gray.
                default:
                    colorValue = Color.Gray;
                    break;
            }

            // Since the default branch also assigns, the returned colour is always one set inside
            // the switch, never the Black set at the start.
            return colorValue;
        }
    }
}
