/*
 * Builds a Klient record from text about a person, passes it to KlientForm26 for editing, and then
 * marks the person in the open Word document with bookmarks through EdytorTools. ZnajdzDaneWOpisie
 * reads the surname, first name, identifiers and a document type out of a space-separated
 * description. PrzeksztalcWOsobe takes the current Word selection, has analyzePersonText pick out
 * the surname and first name, and stores the remaining text as the description. WstawOsobeZBazy
 * starts from an empty form. All three go through the one static klient field, so each call
 * replaces the Klient left by the one before.
 */
using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Controls.Shared;
using AKT3.Classes.DataBase;
using AKT3.Edytor.Tools;
using System.Windows.Forms;

namespace AKT3.Edytor.Osoby
{
    public class obslugaKlientow
    {



        /// <summary>
        /// Shared by the instance method and both static methods. Each path assigns a fresh Klient
        /// before using it, and PrzeksztalcWOsobe replaces it with the form's Klient after OK.
        /// </summary>
        private static Klient klient;


        public obslugaKlientow()
        {
            
        }


        /// <summary>
        /// Expects keywords to hold at least eight entries, each a list of words separated by
        /// commas or spaces. Entries 0 to 2 mark the word that follows them as Pesel, NIP and
        /// Regon. Entries 3 to 7 set the document type codes DO, PA, DT, KS and KC. An empty
        /// description does nothing, and a one-word description never reaches the form.
        /// </summary>
        public void ZnajdzDaneWOpisie(string opis, string[] keywords)
        {
            //formularz klienta26
            //arougment opisu osoby
            //forma nowego formularza klienta z danymi osobowymi
            if (opis.Length>0)
            {
                string[] keywordWords = { };
                //zabija spacj mi i inne
                string[] words = opis.Split(' ');
                if (words.Length > 1)
                {
                    klient = new Klient();
                    // The first two words are taken as surname and first name. For example, "Nowak
                    // Jan PESEL 123" gives Nazwisko Nowak and Imie Jan, and gives Pesel 123 if
                    // keywords[0] contains PESEL.
                    klient.Nazwisko = words[0];
                    klient.Imie = words[1];

                    for (int i = 0; i < 8; i++)
                    {
                        keywordWords = keywords[i].Split(new char[2] { ',', ' ' });
                        foreach (string value in keywordWords)
                        {
                            // For groups 0 to 2 the last word is not scanned, so words[j + 1]
                            // always exists. Document type groups need no following word and scan
                            // every word. Each break leaves only this scan, so later keyword
                            // values and later groups still run and can overwrite a value; a match
                            // in a higher document type group wins.
                            for (int j = 0; j < words.Length - (i < 3 ? 1 : 0); j++)
                            {
                                if (value.Equals(words[j]))
                                {
                                    if (i == 0)
                                    {
                                        klient.Pesel = words[j + 1];
                                        break;
                                    }
                                    else if(i==1)
                                    {
                                        klient.NIP = words[j + 1];
                                        break;
                                    }
                                    else if (i == 2)
                                    {
                                        klient.Regon = words[j + 1];
                                        break;
                                    }
                                    else if (i == 3)
                                    {
                                        klient.RodzajDokumentu = "DO";
                                        break;
                                    }
                                    else if (i == 4)
                                    {
                                        klient.RodzajDokumentu = "PA";
                                        break;
                                    }
                                    else if (i == 5)
                                    {
                                        klient.RodzajDokumentu = "DT";
                                        break;
                                    }
                                    else if (i == 6)
                                    {
                                        klient.RodzajDokumentu = "KS";
                                        break;
                                    }
                                    else if (i == 7)
                                    {
                                        klient.RodzajDokumentu = "KC";
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The form is shown modally with the parsed client, and its result is not
                    // checked.
                    KlientForm26 Klient26 = new KlientForm26();
                    Klient26.Klient = klient;
                    Klient26.ShowDialog();
                }
                
            }
        }


        /// <summary>
        /// Opens an empty client form, and on Cancel nothing happens. On OK, a non-empty
        /// description is first copied to the clipboard as plain text and the bookmarks are
        /// inserted with the last flag true; otherwise the flag is false.
        /// </summary>
        public static void WstawOsobeZBazy()
        {
            KlientForm26 obslugaKlientZKartoteki = new KlientForm26();
 
            
            // The else below belongs to the inner if, not to this one.
            if (obslugaKlientZKartoteki.ShowDialog() == DialogResult.OK)
                if (obslugaKlientZKartoteki.Klient.Opis.Length != 0)
                {
                    Clipboard.SetText(obslugaKlientZKartoteki.Klient.Opis, TextDataFormat.Text);

                    EdytorTools.InsertPersonBookmarks(true, obslugaKlientZKartoteki.Klient.Imie, obslugaKlientZKartoteki.Klient.Nazwisko, true);
                }
                else
                {
                    EdytorTools.InsertPersonBookmarks(true, obslugaKlientZKartoteki.Klient.Imie, obslugaKlientZKartoteki.Klient.Nazwisko, false);
                }
            
        }



        //stwórz bookmarki dla nowego wyboru strony
        public static void PrzeksztalcWOsobe()
        {
            // Start and end are boxed ints, so Equals compares their values; equal positions mean
            // nothing is selected.
            object start = EdytorTools.mWordApp.Application.Selection.Range.Start;
            object end = EdytorTools.mWordApp.Application.Selection.Range.End;

            if (!start.Equals(end))
            {
                EdytorTools.mWordApp.Application.Selection.Copy();

                string nameText = "";
                string surnameText = "";
                string docText = EdytorTools.mWordApp.Application.Selection.Text;
                docText = docText.Trim();
                if (docText.Length != 0)
                {
                    // analyzePersonText also rewrites docText by reference, so the removals below
                    // work on the normalized text. It returns false, after showing its own
                    // message, when fewer than two words were selected.
                    if (!analyzePersonText(ref nameText, ref surnameText, ref docText))
                        return;
                }
                else
                {
                    MessageBox.Show("Nie zaznaczono tekstu osoby!", "UWAGA");
                    return;
                }

                KlientForm26 Klient26 = new KlientForm26();
                klient = new Klient();
                klient.Nazwisko = surnameText;
                klient.Imie = nameText;

                // Only the first occurrence of each is removed, and an empty name matches at index
                // 0 and removes nothing. For example, "Jan Kowalski, Warszawa" with surname
                // Kowalski leaves ", Warszawa" as Opis.
                int nameIndex = docText.IndexOf(nameText);
                if (nameIndex >= 0)
                    docText = docText.Remove(nameIndex, nameText.Length);
                int surnameIndex = docText.IndexOf(surnameText);
                if (surnameIndex >= 0)
                    docText = docText.Remove(surnameIndex, surnameText.Length);
                docText = docText.Trim();
                klient.Opis = docText;

                Klient26.Klient = klient;

                DialogResult drKlientForm26= (Klient26.ShowDialog());
                // After OK, the edited client replaces the shared one. With a description, the
                // existing bookmarks for that name are selected; without one, new bookmarks are
                // inserted.
                if(drKlientForm26==DialogResult.OK)
                {
                    klient = Klient26.Klient;
                    if (Klient26.Klient.Opis.Length != 0)
                    {

                        EdytorTools.SelectPersonBookmarks(klient.Imie,klient.Nazwisko);
                    }
                    else
                    {
                        EdytorTools.InsertPersonBookmarks(true, klient.Imie, klient.Nazwisko,false);
                    }
                    
                }

            }
            else
            {
                MessageBox.Show("Zaznacz tekst osoby");
            }
        }

        /// <summary>
        /// Returns true whenever the text has at least two words, even if no word passes isCapital,
        /// in which case the name and surname stay as they were passed in.
        /// </summary>
        private static bool analyzePersonText(ref string nameText, ref string surnameText, ref string docText)
        {
            if (docText.IndexOf("Pan ") != -1)
            {
                // Every occurrence of "Pan " and "Pani " is removed, not only a leading one; "Pan
                // " does not match inside "Pani ".
                docText = docText.Replace("Pan ", "");
            }
            if (docText.IndexOf("Pani ") != -1)
            {
                docText = docText.Replace("Pani ", "");
            }
            docText = docText.Trim();

            char[] delimiterChars = " ".ToCharArray();


            docText = EdytorTools.convertWhiteSpace(docText);
            docText = EdytorTools.removeRedundantSpaces(docText);

            string[] docStrings = docText.Split(delimiterChars);
            if (docStrings.Length >= 2)
            {
                bool capitalExist = true;
                // Walks the tokens in order until EdytorTools.isCapital accepts one. That token,
                // with commas removed, becomes the surname, and its position decides where the
                // first name comes from.
                for (int i = 0; i < docStrings.GetLength(0); i++)
                {
                    docStrings[i] = docStrings[i].Trim();
                    docStrings[i] = docStrings[i].Replace(",", "");
                    capitalExist = EdytorTools.isCapital(docStrings[i]);
                    if (capitalExist)
                    {
                        surnameText = docStrings[i];
                        int nameIndex = i + 1;
                        // The length check keeps char.Parse from throwing on longer tokens. A lone
                        // character with code 8211 followed by another accepted token joins both
                        // into one surname with '-', and the first name is then looked for after
                        // the third token.
                        if (docStrings.GetLength(0) > i + 2 && docStrings[i + 1].Length == 1 &&
                            8211 == char.Parse(docStrings[i + 1]) && EdytorTools.isCapital(docStrings[i + 2]))
                        {
                            surnameText += '-' + docStrings[i + 2].Replace(",", "");
                            nameIndex = i + 3;
                        }
                        // Surname first: the first name is the next token, or empty if none
                        // remains. Surname second: the first name is the token before it. Surname
                        // third: it is the two tokens before it joined by a space. Later positions
                        // leave the first name unchanged.
                        if (i == 0)
                        {
                            nameText = nameIndex < docStrings.Length ? docStrings[nameIndex].Replace(",", "") : "";
                            break;
                        }
                        else if (i == 1)
                        {
                            nameText = docStrings[i - 1];
                        }
                        else if (i == 2)
                        {
                            nameText = docStrings[i - 2] + " " + docStrings[i - 1];
                            break;
                        }
                        break;
                    }
                    else
                        capitalExist = true;
                }
            }
            else
            {
                MessageBox.Show("Należy zaznaczyć co najmniej 2 wyrazy jako tekst strony.", "UWAGA");
                return false;
            }
            return true;
        }

    }
}
