/*
 * Starts the editor form modally. With exactly three arguments it reads a file path, a parent
 * window handle in hexadecimal and an integer type code. It attaches the handle to a NativeWindow
 * so that the form is owned by that window. With any other argument count it opens temp.txt in the
 * working directory, creating it empty if absent, and uses type code 3. The form is kept in the
 * static Main1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Editor
{
    static class Program
    {
        public static Form1 Main1;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            String path;
            int t = -1;

            NativeWindow win = new NativeWindow();


            if (args.Length == 3)
            {
                
#pragma warning disable CS8604 // Possible null reference argument.
                path = args[0];
#pragma warning restore CS8604 // Possible null reference argument.
                // The text is read as base 16, so "1A2B" gives 6699; text that is not hexadecimal
                // throws FormatException, and int.Parse below likewise throws on a non-number,
                // with nothing here catching either.
                Int64 hParent =
                    Convert.ToInt64(args[1], 16);
                IntPtr hParentPtr = new IntPtr(hParent);


                win.AssignHandle(hParentPtr);

                t = int.Parse(args[2]);

                Main1 = new Form1(path, t);
                Main1.ShowDialog(win);
                win.ReleaseHandle();
                return;
            }
            else
            {

                path = "temp.txt";
                if (!File.Exists(path))
                {
                    File.WriteAllText(path, "");
                }

                Main1 = new Form1(path, 3);
                Main1.ShowDialog();
                win.ReleaseHandle();
                return;
            }
        }
    }
}
