/*
 * Loads a semicolon-separated postal-code file once, when the window is built, and filters it by
 * what is typed in the search box. Matches are shown as "PLZ, Ort" strings in a list box. Both a
 * text change and the search button clear the list and then call RefreshList; a text change also
 * writes the number of results to a status label. The maps button takes the postal code from the
 * selected entry and opens a browser on a map search for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WpfPlzSuche
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Filled once in the constructor; every later search filters this list instead of
        /// rereading the file.
        /// </summary>
        List<Objekte> Objekte;

        public MainWindow()
        {
            InitializeComponent();
            String pfad = "Content/PLZ_Verzeichnis.csv";
            Objekte = GetListFromCsv(pfad);
        }

        private List<Objekte> GetListFromCsv(String pfad)
        {
            // The relative path is resolved against the working directory, and the text is decoded
            // with the system's default code page.
            string[] arrZeilen = System.IO.File.ReadAllLines(pfad, Encoding.Default);
            var ergebnisse = new List<Objekte>();

            foreach (var zeile in arrZeilen)
            {
                // Each line needs at least six fields: fields 0, 1 and 5 become PLZ, Ort and Typ.
                var inhalt = zeile.Split(';');
                var objekt = new Objekte
                {
                    PLZ = inhalt[0],
                    Ort = inhalt[1],
                    Typ = inhalt[5],
                };
                ergebnisse.Add(objekt);
            }
            return ergebnisse;
        }

        void RefreshList()
        {
            foreach (var o in Objekte)
            {
                // Matches in either direction, so "Linz 4020" finds Ort "Linz". PLZ is compared
                // case-sensitively and Ort is not. Empty search text matches every row.
                if (o.Ort.ToLower().Contains(txtSuche.Text.ToLower()) || txtSuche.Text.ToLower().Contains(o.Ort.ToLower()) || o.PLZ.Contains(txtSuche.Text) || txtSuche.Text.Contains(o.PLZ))
                {
                    int r;
                    // Rows whose PLZ is not an integer, such as the text "PLZ", are never listed.
                    if (Int32.TryParse(o.PLZ, out r))
                    {
                        lstSuchErgebnisse.Items.Add(string.Format("{0}, {1}",
                            o.PLZ,
                            o.Ort));
                    }
                }
            }
            // Selecting the first hit means the maps button works without a click on the list.
            if (lstSuchErgebnisse.Items.Count != 0)
                lstSuchErgebnisse.SelectedIndex = 0;
        }

        private void btnSuche_Click(object sender, RoutedEventArgs e)
        {
            // RefreshList only appends, so the old results must be removed first.
            lstSuchErgebnisse.Items.Clear();
            RefreshList();
        }

        private void txtSuche_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                lstSuchErgebnisse.Items.Clear();
                lblStatus.Content = "";
                RefreshList();
            }
            catch (Exception)
            {
                lblStatus.Content = "Programmfehler";
                return;
            }
            if (lstSuchErgebnisse.Items.Count == 0)
            {
                lblStatus.Content = "Keine Ergebnisse gefunden.";
            }
            else
            { lblStatus.Content = lstSuchErgebnisse.Items.Count.ToString() + " Ergebnisse gefunden"; }
        }

        private void btnLöschen_Click(object sender, RoutedEventArgs e)
        {
            // Emptying the box raises txtSuche_TextChanged, which then lists every row with a
            // numeric PLZ.
            txtSuche.Clear();
        }

        private void btnGoogle_Click(object sender, RoutedEventArgs e)
        {
            if (lstSuchErgebnisse.Items.Count != 0)
            {
                if (lstSuchErgebnisse.SelectedIndex != -1)
                {
                    String eintrag = lstSuchErgebnisse.SelectedItem.ToString();
                    // For an entry like "4020, Linz", index 0 is "4020", and that is what the
                    // search URL receives.
                    String[] inhalt = eintrag.Split(',');

                    string url = "https://maps.google.at/maps?hl=de&ie=UTF-8&q=";
                    System.Diagnostics.Process.Start("iexplore.exe", url + inhalt[0]);
                }
                else { lblStatus.Content = "Kein Element in der Liste ausgewählt."; }
            }
            else { lblStatus.Content = "Kein Element in der Liste ausgewählt."; }

        }
    }
}
