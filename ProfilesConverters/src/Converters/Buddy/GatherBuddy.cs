/*
 * Recognises a gatherer profile from another format by searching its text for marker strings, then
 * reads its XML and writes a GathererProfile. Convert first calls IsGatherBuddyProfile and loads
 * the root element. It then collects points from two kinds of child: comma-separated Path text and
 * MoveTo entries inside Actions. Every point is added with the "Melee" tag. The collected profile
 * is serialized under the startup path, and each outcome is logged.
 */
using System;
using System.IO;
using System.Globalization;
using System.Xml.Linq;
using Gatherer;
using robotManager;
using robotManager.Helpful;
using System.Runtime.CompilerServices;

namespace Profiles_Converters.Converters.Buddy
{
    public static class GatherBuddy
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsGatherBuddyProfile(string path)
        {
            // Any exception while reading, including one from ReadFile, is swallowed and reported
            // as false.
            try
            {
                // A missing file shows a message box instead and ends at the false return below.
                if (File.Exists(path))
                {
                    bool typeRetrieved = false;

                    // Detection is a plain substring test on the whole text, so either marker
                    // counts wherever it appears.
                    string contents = Others.ReadFile(path, false);

                    if (contents.Contains("<GatherNode"))
                        typeRetrieved = true;
                    else if (contents.Contains("UNREADABLE_MARKER"))
                        typeRetrieved = true;

                    return typeRetrieved;
                }
                else
                    System.Windows.Forms.MessageBox.Show(Translate.Get("File does not exist") + ": ");
            }
            catch
            {
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Convert(string path)
        {
            try
            {
                // Anything that fails the marker check skips straight to the failure log at the
                // end.
                if (IsGatherBuddyProfile(path))
                {
                    GathererProfile gp = new GathererProfile();
                    XElement xmle = XElement.Load(path);
                    // Only direct children of the root are read, and their names are compared
                    // case-insensitively by lower-casing both sides.
                    foreach (XElement xmle2 in xmle.Elements())
                    {
                        if (xmle2.Name.ToString().ToLower() == "Path".ToLower())
                        {
                            string value = xmle2.Value;
                            // Empty text, or text made only of commas, adds nothing.
                            if (value.Replace(",", "").Length > 0)
                            {
                                // Splitting on commas must give exactly three parts. For "1.5,2,3"
                                // that is X=1.5, Y=2, Z=3, while any other count adds nothing. A
                                // "(" counts as one more separator.
                                string[] coordinates = value.Replace("(", ",").Split(System.Convert.ToChar(","));
                                if (coordinates.Length == 3)
                                {
                                    try
                                    {
                                        // Each part has its invariant "." swapped for the current
                                        // culture's separator because Convert.ToSingle parses with
                                        // the current culture. Under a culture using ",", "1.5"
                                        // becomes "1,5" and reads as 1.5. A part that still fails
                                        // to parse drops only this point.
                                        gp.Vectors3.Add(
                                            new robotManager.Helpful.Vector3(
                                                System.Convert.ToSingle(coordinates[0].Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)),
                                                System.Convert.ToSingle(coordinates[1].Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)),
                                                System.Convert.ToSingle(coordinates[2].Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                                , "Melee"));
                                    }
                                    catch
                                    {
                                        //Do nothing
                                    }
                                }
                            }
                        }
                        if (xmle2.Name.ToString().ToLower() == "Actions".ToLower())
                        {
                            foreach (XElement xmle3 in xmle2.Elements())
                            {
                                // The upper-case attribute name is tried first, then the
                                // lower-case one.
                                XAttribute xa = xmle3.Attribute("X");
                                if (xa == null)
                                    xa = xmle3.Attribute("x");
                                // The names cross over: the Z attribute feeds the vector's second
                                // component and Y feeds its third, so X=1 Y=2 Z=3 yields (1, 3,
                                // 2).
                                XAttribute yy = xmle3.Attribute("Z");
                                if (yy == null)
                                    yy = xmle3.Attribute("z");
                                XAttribute z = xmle3.Attribute("Y");
                                if (z == null)
                                    z = xmle3.Attribute("y");
                                float X, Y;

                                // Only MoveTo entries whose three coordinates all exist and parse
                                // add a point; anything else inside Actions is skipped silently.
                                if (xmle3.Name.ToString().ToLower() == "MoveTo".ToLower() && xa != null)
                                {
                                    if (float.TryParse(xa.Value.Replace(System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out X) && yy != null)
                                    {
                                        if (float.TryParse(yy.Value.Replace(System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Y))
                                        {
                                            if (z != null)
                                            {
                                                float Z;
                                                if (float.TryParse(z.Value.Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Z))
                                                {
                                                    Vector3 myVector = new Vector3(
                                                            X,
                                                            Y,
                                                            Z
                                                            , "Melee"
                                                            );
                                                    gp.Vectors3.Add(myVector);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The output takes the source file name without its extension, so two sources
                    // with the same name write to the same path.
                    string profileName = Path.GetFileNameWithoutExtension(path);
                    // The file is saved in the Gatherer's profile folder under the startup path and
                    // named after the source file. A false return falls through to the failure log.
                    if (XmlSerializer.Serialize(System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\" + profileName + ".xml", gp))
                    {
                        Logging.Write("Converted from Buddy: " + profileName);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from loading or serializing are logged as errors with the full
                // exception text, and the shared failure line below is still written.
                Logging.WriteError("GatherBuddy > Convert(string path): " + e, true);
            }

            Logging.Write("Failed to convert from Buddy: " + path);
            return false;
        }
    }
}
