/*
 * Stores four colors in config.cm, in the folder of the executing assembly, as twelve lines of
 * decimal R, G and B values, and reads them back in the same order. LoadConfig first writes
 * default colors through SaveConfig when the file is missing. Both methods catch any exception and
 * report it by returning false or null. Alpha is not written, so loaded colors come back with
 * alpha 255.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Drawing;

namespace ChordManagerMobile.Helper{
    public class FileHelper{
        static StreamReader sr;
        static StreamWriter sw;

        public static bool SaveConfig(Color blackColor, Color whiteColor, Color checkColor, Color pushColor) {
            try {
                // The false argument overwrites the file rather than appending to it.
                sw = new StreamWriter(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "config.cm"), false);
                
                //BlackKey
                sw.WriteLine(blackColor.R);
                sw.WriteLine(blackColor.G);
                sw.WriteLine(blackColor.B);

                //WhiteKey
                sw.WriteLine(whiteColor.R);
                sw.WriteLine(whiteColor.G);
                sw.WriteLine(whiteColor.B);

                //checkKey
                sw.WriteLine(checkColor.R);
                sw.WriteLine(checkColor.G);
                sw.WriteLine(checkColor.B);

                //pushKey
                sw.WriteLine(pushColor.R);
                sw.WriteLine(pushColor.G);
                sw.WriteLine(pushColor.B);

                sw.Close();
                sw.Dispose();
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Colors come back in save order: black key, white key, check, push.
        /// </summary>
        public static List<Color> LoadConfig() {
            try {
                if (!File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "config.cm"))) {
                    // The result is ignored here; if this write fails, the reader below throws and
                    // the method returns null.
                    SaveConfig(Color.Black, Color.White, Color.Gray, Color.Green);
                }

                sr = new StreamReader(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "config.cm"));

                List<Color> colorlist = new List<Color>();

                // Arguments are evaluated left to right, so the three reads take R, G and B in
                // order. A missing line reads as null and converts to 0. A non-numeric line, or a
                // value outside 0 to 255, throws, so the method returns null.
                colorlist.Add(Color.FromArgb(Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine())));
                colorlist.Add(Color.FromArgb(Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine())));
                colorlist.Add(Color.FromArgb(Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine())));
                colorlist.Add(Color.FromArgb(Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine()), Convert.ToInt32(sr.ReadLine())));

                sr.Close();
                sr.Dispose();

                return colorlist;
            } catch {
                return null;
            }
        }
    }
}
