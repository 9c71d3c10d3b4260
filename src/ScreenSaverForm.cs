/*
 * Shows a German word clock as a full-screen screensaver. On load it builds a grid of 144 letter
 * labels from the text array, and a one-second timer then lights the labels that spell the current
 * time in words, such as "ES IST GLEICH ZWANZIG VOR DREI". Colours, font size and font face come
 * from HKEY_CURRENT_USER\SOFTWARE\Wortuhr, with fixed fallbacks when the key is missing or reading
 * it throws. t1_Tick depends on the labels and colour fields that the load handler fills, which is
 * why the timer is only started at the end of that handler. Key presses and mouse activity on the
 * form close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace Wortuhr
{
    public partial class ScreenSaverForm : Form
    {


        /// <summary>
        /// Die zuletzt angezeigte Minute; -1, solange noch keine angezeigt wurde.
        /// </summary>
        private int letzteMinute = -1;

        /// <summary>
        /// scrn is kept as an index into Screen.AllScreens and is only used later in the Load
        /// handler. InitializeComponent runs first and already sets BackColor from the registry.
        /// </summary>
        public ScreenSaverForm(int scrn)
        {
            InitializeComponent();
            this.ScreenNumber = scrn;
         
        }
        /// <summary>
        /// Initialisierung und Design der Oberfläche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenSaverForm_Load(object sender, EventArgs e)
        {
            // The letter step and the label size come from the primary screen's bounds. 200 pixels
            // are taken off its height before it is divided into rows and label sizes.
            int iScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int iScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 200;
            // Places the form over the chosen monitor, so ScreenNumber must be a valid index into
            // Screen.AllScreens or this line throws.
            this.Bounds = Screen.AllScreens[this.ScreenNumber].Bounds;
            Cursor.Hide();
            this.TopMost = true;
            // Fixed pixel offset of the grid's top-left letter. Column offsets are added to xpos
            // through position, and row heights are added to ypos.
            int xpos = 360;
            int ypos = 100; 
            int position = 0;
            // Worked example: with a 1080-pixel primary screen, iScreenHeight is 880. Each row
            // then moves down 73 pixels and each label is 88 by 88.
            int height = iScreenHeight / 12;
            for (int i = 0; i < 144; i++)
            {
                lbls[i] = new System.Windows.Forms.Label();

                // Every 12th label (12, 24, … 132) starts a new row. It resets the column offset
                // and moves down one row height, which gives 12 rows of 12 letters. Label 0 needs
                // no case because position and ypos already start at the first row.
                switch (i)
                {
                    case 12: position = 0; ypos += height;
                        break;
                    case 24: position = 0; ypos += height;
                        break;
                    case 36: position = 0; ypos += height;
                        break;
                    case 48: position = 0; ypos += height;
                        break;
                    case 60: position = 0; ypos += height;
                        break;
                    case 72: position = 0; ypos += height;
                        break;
                    case 84: position = 0; ypos += height;
                        break;
                    case 96: position = 0; ypos += height;
                        break;
                    case 108: position = 0; ypos += height;
                        break;
                    case 120: position = 0; ypos += height;
                        break;
                    case 132: position = 0; ypos += height;
                        break;

                }

                // The label index equals the index into text. t1_Tick relies on this, for example
                // labels 0–1 spelling "ES" and labels 125–127 spelling "UHR".
                lbls[i].Text = text[i]; // Setze den Text der zu setzenden Buchstaben
                // Every letter starts in the same grey that the animation uses. The first timer
                // tick then recolours all of them.
                lbls[i].ForeColor = Color.FromArgb(60, 60, 60); // Setze die Startfarbe der Buchstaben
                lbls[i].Location = new System.Drawing.Point(xpos + position, ypos); // Setze die richtige Position aller Label
                lbls[i].Size = new System.Drawing.Size(iScreenHeight / 10, iScreenHeight / 10); // Setze die Größe der Label
                lbls[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter; // Richte den Text im Label an der Mitte aus
                int buchstabengroesse = 30;
                string schriftart = "Arial";
                // The font settings are read again for each label. If either registry value is
                // missing, ToString on a null value throws. The size then falls back to 30, and
                // the font stays "Arial" unless Schriftart had already been read.
                try 
                {
                if (SubKeyExist("SOFTWARE\\Wortuhr"))
                {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Wortuhr"))
                    buchstabengroesse = Convert.ToInt32(key.GetValue("Buchstabengroesse").ToString());
                }

                if (SubKeyExist("SOFTWARE\\Wortuhr"))
                {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Wortuhr"))
                    schriftart = key.GetValue("Schriftart").ToString();
                }
                }
                catch (Exception)
                {
                   buchstabengroesse = 30;
                    
                }

                // A size of 0 or anything above 50 is replaced by 30. For example, a stored 80
                // becomes 30 before the Font is built.
                if (buchstabengroesse == 0 || buchstabengroesse > 50) 
                { 
                 buchstabengroesse = 30;
                }
                lbls[i].Font = new System.Drawing.Font(new System.Drawing.FontFamily(schriftart),buchstabengroesse, System.Drawing.FontStyle.Regular);  

                this.Controls.Add(lbls[i]); // Füge das Label in das Controller-Objekt ein
                // Moves the next letter one column to the right, by a twentieth of the primary
                // screen width. On a 1920-pixel screen that is 96 pixels per column.
                position = position + (iScreenWidth / 20);

            }
            this.Show();

            // If any of the three colour reads throws, all three colours are reset to the fallback
            // values together. This avoids mixing stored and default colours.
            try 
            { 
            if (SubKeyExist("SOFTWARE\\Wortuhr"))
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Wortuhr"))
                    buchstabenfarbe_aktiv = ColorTranslator.FromWin32(Convert.ToInt32(key.GetValue("BuchstabenfarbeAktiv")));
            }
            else
            {
                // This fallback is used when the Wortuhr key does not exist at all. It matches the
                // value used in the catch block below.
                buchstabenfarbe_aktiv = ColorTranslator.FromWin32(16777215);
            }

            if (SubKeyExist("SOFTWARE\\Wortuhr"))
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Wortuhr"))
                    buchstabenfarbe_inaktiv = ColorTranslator.FromWin32(Convert.ToInt32(key.GetValue("Buchstabenfarbe")));
            }
            else
            {
                buchstabenfarbe_inaktiv = ColorTranslator.FromWin32(7421504);
            }
            if (SubKeyExist("SOFTWARE\\Wortuhr"))
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Wortuhr"))
                    hintergrundfarbe = ColorTranslator.FromWin32(Convert.ToInt32(key.GetValue("Hintergrundfarbe")));
            }
            else
            {
                hintergrundfarbe = ColorTranslator.FromWin32(0);
            }
            }
            catch (Exception)
            {
                buchstabenfarbe_aktiv = ColorTranslator.FromWin32(16777215);
                buchstabenfarbe_inaktiv = ColorTranslator.FromWin32(7421504);
                hintergrundfarbe = ColorTranslator.FromWin32(0);
            }

            // Timer für die Aktualisierung der Uhrzeit starten
            var t1 = new System.Windows.Forms.Timer(this.components);
            // The time is redrawn every second, but the animation only runs when the minute
            // changes. Because letzteMinute starts at -1, the very first tick also animates.
            t1.Interval = 1000; // Intervall, wann die Uhrzeit aktualisiert wird
            t1.Tick += new EventHandler(this.t1_Tick);
            t1.Start();

        }
        /// <summary>
        /// Prüft ob ein Registry Key vorhanden ist.
        /// </summary>
        /// <param name="Subkey">Pfad des Keys unterhalb von HKEY_CURRENT_USER -> "Software\Test\1"</param>
        /// <returns>Gibt true zurück wenn der Key vorhanden ist</returns>
        private bool SubKeyExist(string Subkey)
        {
            // The key is opened read-only just to test whether it exists. A null result means it
            // is absent, otherwise the handle is closed again. Callers then reopen the key to read
            // values.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Subkey);

            if (key == null)
            {
                return false;
            }
            key.Close();
            return true;
        }
        /// <summary>
        /// Die Animation, welche anläuft, wenn die Uhrzeit umschaltet
        /// </summary>
        void animation()
        {
            // Sweeps through all 144 letters in label order. Each one flashes red for about 15 ms
            // and then returns to grey, so the whole sweep blocks the UI thread for roughly 2.2
            // seconds.
            for (int i = 0; i < 144; i++)
            {
                this.lbls[i].ForeColor = Color.Red;
                // DoEvents lets the form repaint between colour changes, so the sweep is visible
                // while the thread sleeps. It also processes other pending messages, including
                // timer ticks.
                Application.DoEvents();
                Thread.Sleep(15);
                this.lbls[i].ForeColor = Color.FromArgb(60, 60, 60);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Der Timer-Event für das Wechseln der Uhrzeit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t1_Tick(object sender, EventArgs e)
        {
            int i;
            // Schaltet die Minute um, läuft zuerst die Animation; die Minute wird vorher gemerkt,
            // damit ein Tick während der Animation sie nicht erneut startet.
            int minute = System.DateTime.Now.Minute;
            if (minute != this.letzteMinute)
            {
                this.letzteMinute = minute;
                animation();
            }
            // Every letter is first reset to the inactive colour. Only the words for the current
            // time are then lit. Without this reset, words from the previous minute would stay
            // lit.
            for (i = 0; i < 144; i++)
            {
                this.lbls[i].ForeColor = this.buchstabenfarbe_inaktiv;
            }

            // Labels 0 and 1 spell "ES", which is lit on every tick.
            this.lbls[0].ForeColor = this.buchstabenfarbe_aktiv;
            this.lbls[1].ForeColor = this.buchstabenfarbe_aktiv;

            // The time is read again rather than reusing minute. During the animation the clock
            // has moved on by about two seconds.
            DateTime dt = System.DateTime.Now;
            int m = dt.Minute;
            int einermin;
            // einermin is the last digit of the minute. A one-digit minute is used as is, and for
            // 37 the second character "7" is taken, giving 7.
            if (dt.Minute.ToString().Length == 1)
            {
                einermin = dt.Minute;
            }
            else
            {
                einermin = Convert.ToInt16(dt.Minute.ToString().Substring(1, 1));
            }
            int h = dt.Hour;

            // Minutes ending in 1 or 2, plus 16, 46–47 and 51–54, use "WAR" (labels 3–5) for a
            // time just past a step. All other minutes use "IST" (labels 6–8).
            if ((einermin >= 1 & einermin < 3) || (m >= 16 && m < 17) || ((m >= 46 && m <= 47) || (m >= 51 && m <= 54)))
            {

                this.lbls[3].ForeColor = buchstabenfarbe_aktiv;
                this.lbls[4].ForeColor = buchstabenfarbe_aktiv;
                this.lbls[5].ForeColor = buchstabenfarbe_aktiv;
            }
            else
            {
                this.lbls[6].ForeColor = buchstabenfarbe_aktiv;
                this.lbls[7].ForeColor = buchstabenfarbe_aktiv;
                this.lbls[8].ForeColor = buchstabenfarbe_aktiv;

                // At the exact steps 0, 10, 15, 20, 30, 40, 45 and 50, "GENAU" (labels 31–35) is
                // added after "IST".
                switch (m)
                {
                    case 0:
                    case 10:
                    case 15:
                    case 20:
                    case 30:
                    case 40:
                    case 45:
                    case 50: this.lbls[31].ForeColor = buchstabenfarbe_aktiv;
                        this.lbls[32].ForeColor = buchstabenfarbe_aktiv;
                        this.lbls[33].ForeColor = buchstabenfarbe_aktiv;
                        this.lbls[34].ForeColor = buchstabenfarbe_aktiv;
                        this.lbls[35].ForeColor = buchstabenfarbe_aktiv;
                        break;
                }
            }

            // From minute 23 on, the coming hour is named. For example, 14:25 uses hour 15, giving
            // "KURZ VOR HALB DREI" style phrases. At 23:23 and later, h becomes 24, which the hour
            // checks below treat like 12 and 0.
            if ((m >= 23))
            {
                h++;
            }

            // The same minutes that chose "WAR" also light "GERADE" (labels 24–29). This gives "ES
            // WAR GERADE …".
            if ((einermin >= 1 & einermin <= 2) || (m >= 16 && m < 17) || ((m >= 46 && m <= 47) || (m >= 51 && m <= 54)))
            {
                this.lbls[24].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[25].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[26].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[27].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[28].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[29].ForeColor = this.buchstabenfarbe_aktiv;
            }
           
            // Minutes 3–6 and 33–36 light "KURZ" (labels 20–23). For example, 14:05 reads "ES IST
            // KURZ NACH ZWEI".
            if ((m >= 3 && m <= 6) || (m >= 33 && m <= 36))
            {
                this.lbls[20].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[21].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[22].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[23].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // Lights "VOR" (labels 69–71) for the minutes leading up to the next step: 37–54,
            // except 43 is included via 40–45 and 50 is included alone.
            if ((m >= 40 && m <= 45) || m == 50 || ((m >= 37 && m <= 39) || ((m >= 46 && m <= 47)) || ((m >= 48 && m <= 49) || (m >= 51 && m <= 54))))
            {
                this.lbls[69].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[70].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[71].ForeColor = this.buchstabenfarbe_aktiv;
            }

            // Minutes just before a step light "GLEICH" (labels 12–17). For example, 14:08 reads
            // "ES IST GLEICH ZEHN NACH ZWEI".
            if ((m >= 7 && m <= 9) || (m >= 13 && m <= 14) || (m >= 17 && m <= 19) || ((m >= 23 && m <= 29) || ((m >= 37 && m <= 39)) || ((m >= 43 && m <= 44) || ((m >= 48 && m <= 49) || (m >= 55 && m <= 59)))))
            {
                this.lbls[12].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[13].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[14].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[15].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[16].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[17].ForeColor = this.buchstabenfarbe_aktiv;
            }
           
            // Lights "NACH" (labels 60–63) for minutes 3–22 and 33–36. The latter gives "KURZ NACH
            // HALB".
            if ((m >= 3 & m <= 14) || ((m >= 15 && m <= 22)) || (m >= 33 && m <= 36))
            {
                this.lbls[60].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[61].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[62].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[63].ForeColor = this.buchstabenfarbe_aktiv;
            }
           
            // Minutes 23–36 light "HALB" (labels 65–68), together with the hour already advanced
            // by one above.
            if ((m >= 23 & m <= 36))
            {
                this.lbls[65].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[66].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[67].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[68].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // Lights "VIERTEL" (labels 40–46) around minutes 15 and 45.
            if ((m >= 13 & m < 17) || ((m >= 43 && m <= 47)))
            {
                this.lbls[40].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[41].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[42].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[43].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[44].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[45].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[46].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // "ZEHN" (labels 48–51) here is the minute word in the third row. The hour ZEHN uses
            // labels 120–123.
            if ((m >= 7 & m < 13) || (m >= 48 && m < 55))
            {
                this.lbls[48].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[49].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[50].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[51].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // Worked example: at 14:37, einermin is 7, so "IST" is lit. h becomes 15, and "VOR",
            // "GLEICH" and "ZWANZIG" (labels 53–59) are lit. With "DREI" below, the display reads
            // "ES IST GLEICH ZWANZIG VOR DREI".
            if ((m >= 17 & m < 23) || ((m >= 40 && m < 43)) || ((m >= 37 && m <= 39)))
            {
                this.lbls[53].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[54].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[55].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[56].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[57].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[58].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[59].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // Hour one lights "EIN" (labels 74–76). These labels overlap the hour words DREI
            // (72–75) and SIEBEN (77–82) in the same row.
            if (h == 1 || h == 13)
            {
                this.lbls[74].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[75].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[76].ForeColor = this.buchstabenfarbe_aktiv;
                if (einermin >= 1 || einermin <= 9) 
                { 
                    // The trailing "S" (label 77) is added only when the minute is not 0. At 13:00
                    // the display reads "ES IST GENAU EIN UHR" rather than "EINS UHR".
                    if (m != 0)
                    {
                            this.lbls[77].ForeColor = this.buchstabenfarbe_aktiv;
                        
                    }
                }
            }

             
            if (h == 2 || h == 14)
            {
                this.lbls[100].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[101].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[102].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[103].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 3 || h == 15)
            {
                this.lbls[72].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[73].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[74].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[75].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 4 || h == 16)
            {
                this.lbls[96].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[97].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[98].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[99].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 5 || h == 17)
            {
                this.lbls[86].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[87].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[88].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[89].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 6 || h == 18)
            {
                this.lbls[114].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[115].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[116].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[117].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[118].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 7 || h == 19)
            {
                this.lbls[77].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[78].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[79].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[80].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[81].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[82].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 8 || h == 20)
            {
                this.lbls[104].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[105].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[106].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[107].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 9 || h == 21)
            {
                this.lbls[109].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[110].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[111].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[112].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 10 || h == 22)
            {
                this.lbls[120].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[121].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[122].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[123].ForeColor = this.buchstabenfarbe_aktiv;
            }
            if (h == 11 || h == 23)
            {
                this.lbls[84].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[85].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[86].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // Midnight (0), noon (12) and the advanced value 24 all light "ZWÖLF" (labels 91–95).
            if (h == 12 || h == 0 || h == 24)
            {
                this.lbls[91].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[92].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[93].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[94].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[95].ForeColor = this.buchstabenfarbe_aktiv;
            }
            // "UHR" (labels 125–127) appears only on the full hour, together with "GENAU".
            if (m == 0)
            {
                this.lbls[125].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[126].ForeColor = this.buchstabenfarbe_aktiv;
                this.lbls[127].ForeColor = this.buchstabenfarbe_aktiv;
            }
        }

        /// <summary>
        /// Event für die Mouse, damit der Screensaver auf Mausbewegung reagiert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseEvent(object sender, MouseEventArgs e)
        {
            // MouseXY starts empty, so the first mouse event only records the pointer position.
            // Later events close the form when the position differs or a button was clicked. A
            // recorded position of (0,0) also counts as empty, because Point.IsEmpty tests for
            // that.
            if (!this.MouseXY.IsEmpty)
            {
                if (this.MouseXY != new System.Drawing.Point(e.X, e.Y))
                {
                    this.Close();
                }
                if (e.Clicks > 0)
                {
                    this.Close();
                }
            }
            // The position is stored after the checks. Each event is therefore compared with the
            // one before it.
            this.MouseXY = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Tastatureingaben schließen den Screensaver.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenSaverForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press that reaches the form closes the screensaver, whichever key it is.
            this.Close();
        }
    }
}
