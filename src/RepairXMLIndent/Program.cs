/*
 * Scans the running executable's directory for .xml files and rewrites each in place so every
 * closing Value tag is followed by a CRLF line break, then waits for a key press.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

namespace RepairXMLIndent
{
    class Program
    {
        static void Main(string[] args)
        {
            string assembly_path = Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().Location );
            Console.WriteLine( string.Format( "Repairing indent in directory: {0}", assembly_path ) );

            foreach ( string path in Directory.GetFiles( assembly_path, "*.xml" ) )
            {
                string text = File.ReadAllText( path );
                string[] split_text = Regex.Split( text, "</Value>" );
                // Starts at 1 because piece 0 is the text before the first tag.
                for ( int i = 1; i < split_text.Length; i++ )
                {
                    string after_value = split_text[i];
                    // For example, "</Value><Key>" becomes "</Value>\r\n<Key>". Pieces that
                    // already start with a break are left alone, so rerunning adds no extra lines.
                    if ( after_value.Length > 0 && !after_value.StartsWith( "\r\n" ) ) split_text[i] = "\r\n" + after_value;
                }
                text = string.Join( "</Value>", split_text );

                File.WriteAllText( path, text );
                Console.WriteLine( string.Format( "File indent repaired: {0}", Path.GetFileName( path ) ) );
            }

            Console.ReadKey();
            return;
        }
    }
}
