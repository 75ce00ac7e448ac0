/*
 * Keeps numeric TextBox input well formed while the user types and when a field loses focus.
 * buscarSeparadorDecmial must run first, because it stores the machine's decimal separator code in
 * the shared field separadorDecimal. That field stays 0 until then, and every other method writes
 * or compares against it. VTecla decides whether a key code may be shown and VCadena applies a key
 * to the text. VCadena_Lost and VText_Lost normalise the text when the field is left. VText
 * rewrites a TextBox and puts the caret back, valid tests whether text parses, and decimals builds
 * a number format pattern.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    /**
    * Conjunt de funcions per al control del format dels texts i numeros que s'introdueixen en
    * els TextBox
    */
    class FuncionesControl
    {
        /// <summary>
        /// Simbol decimal de l'ordinador (44: ",", 46: ".").
        /// </summary>
        private static int separadorDecimal = 0;

        /// <summary>
        /// Determina el simbol decimal de l'ordinador.
        /// </summary>
        public static void buscarSeparadorDecmial()
        {
            // double.Parse uses the current culture, which allows group separators by default.
            // Where ',' is the decimal mark, "1,5" reads as 1.5; where '.' is the decimal mark and
            // ',' groups digits, it reads as 15. The comparison tells those two cases apart. If
            // ',' is neither mark in the culture, Parse throws a FormatException that is not
            // caught here.
            if (double.Parse("1,5") == 1.5)
            {
                separadorDecimal = 44;
            }
            else
            {
                separadorDecimal = 46;
            }
        }

        /// <summary>
        /// Filtre de tecles dels TextBox numerics dels dialegs: xifres i separador decimal, sense
        /// signe negatiu (VTecla amb filtre 2); una tecla refusada no s'escriu.
        /// </summary>
        public static void FiltroNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)VTecla(((Control)sender).Text, e.KeyChar, 2);
            if (e.KeyChar == 0)
                e.Handled = true;
        }

        /// <summary>
        /// Retorna l'enter relatiu a la tecla pitjada, o 0 si el caracter no s'ha de mostrar.
        /// </summary>
        public static int VTecla(string cadena, int codi_tecla, int filtre)
        {
            int ASCII;
            // - El filtre indica quins caracters s'admeten (1 tots, 2 el separador decimal
            //   pero no el signe negatiu i 3 el signe negatiu pero no el separador decimal)
            switch (codi_tecla) {
                // Backspace (8) and Enter (13) always pass through, whatever the filter, so
                // editing and confirming keep working.
                case 8:
                    ASCII = codi_tecla;
                    break;
                case 13:
                    ASCII = codi_tecla;
                    break;
                case 44:
                case 46:
                    // - Filtra els caracters "." i ",", nomes hi pot haver, com a molt, un a la cadena
                    if (filtre == 1 || filtre == 2) {
                        // Either separator key, comma or point, is answered with the machine's own
                        // separator code, so the typed character is normalised.
                        ASCII = separadorDecimal;
                        for (int i = 0; i < cadena.Length; i++) {
                            if (cadena[i] == separadorDecimal) {
                                ASCII = 0;
                            }
                        }
                        // - Si la cadena esta buida no es pot afegir el caracter decimal
                        if (cadena.Length < 1) ASCII = 0;
                    }
                    else {
                        ASCII = 0;
                    }
                    break;
                case 45:
                    // - Filtra el caracter "-", nomes hi pot haver, com a molt, un a la cadena
                    if (filtre == 1 || filtre == 3) {
                        ASCII = codi_tecla;
                        for (int i = 0; i < cadena.Length; i++) {
                            if (cadena.Substring(i, 1) == "-") ASCII = 0;
                        }
                    }
                    else {
                        ASCII = 0;
                    }
                    break;

                // The key's own character must parse as a number: digits come back unchanged and
                // any other key, for example 65 ("A"), gives 0.
                default:
                    bool parsable = true;
                    try {
                        double.Parse(((char)codi_tecla).ToString());
                    }
                    catch {
                        parsable = false;
                    }
                    if (parsable) {
                        ASCII = codi_tecla;
                    }
                    else {
                        ASCII = 0;
                    }
                    break;
            }
            return (ASCII);
        }

        /// <summary>
        /// Interpreta la cadena amb la tecla pitjada. Esborra, accepta decimals o concatena.
        /// </summary>
        public static string VCadena(string cadena, int codi_tecla, int filtre)
        {
            // ASCII stays 0 unless a branch calls VTecla, and it is only used to build the
            // character appended to cadena.
            int ASCII = 0;
            switch (codi_tecla) {
                // - Tecla Backspace
                case 8:

                    // The length check stops Substring from running on an empty string.
                    if (cadena.Length > 0) {
                        cadena = cadena.Substring(0, cadena.Length - 1);
                    }
                    break;

                // - El caracter decimal nomes es pot afegir una vegada; si la cadena esta buida s'afegeix un 0 davant

                case 44:

                    // Separator keys act only for filters 1 and 2; for filter 3 the text comes
                    // back unchanged.
                    if (filtre == 1 || filtre == 2) {
                        if (cadena.Length == 0) {
                            // This branch inserts the machine separator without calling VTecla,
                            // whichever key was pressed. With separadorDecimal 46, key 44 on empty
                            // text gives "0.".
                            cadena = "0" + (char)separadorDecimal;
                        }
                        else if (cadena == "-") {
                            // A lone minus sign becomes "-0" plus the separator, keeping the sign
                            // in front.
                            cadena = "-0" + (char)separadorDecimal;
                        }
                        else {
                            ASCII = VTecla(cadena, codi_tecla, filtre);
                            if (ASCII != 0) cadena = cadena + (char)ASCII; 
                        }
                    }
                    break;
                // - El signe negatiu nomes pot haver-hi un i nomes es pot afegir al principi del text


                case 45:

                    if (filtre == 1 || filtre == 3) {
                        if (!cadena.StartsWith("-")) {
                            cadena = "-" + cadena;
                        }
                        else if (cadena.StartsWith("-")) {
                            cadena = cadena.Substring(1, cadena.Length - 1);
                        }
                    }
                    break;

                // Mirrors the key 44 branch; both branches must change together so that comma and
                // point behave alike.
                case 46:

                    if (filtre == 1 || filtre == 2) {
                        if (cadena.Length == 0) {
                            cadena = "0" + (char)separadorDecimal;
                        }
                        else if (cadena == "-") {
                            cadena = "-0" + (char)separadorDecimal;
                        }
                        else {
                            ASCII = VTecla(cadena, codi_tecla, filtre);
                            if (ASCII != 0) cadena = cadena + (char)ASCII;
                        }
                    }
                    break;


                // Enter leaves the text unchanged.
                case 13:
                    break;
                default:
                    // - Afegeix el caracter a la cadena; un 0 sol es substitueix

                    if (cadena == "0") {
                        cadena = "";
                    }
                    // A lone "0" is cleared first, so typing 5 on "0" gives "5" rather than "05".
                    // The appended character is the code VTecla returns; a key it drops (0) adds nothing.
                    ASCII = VTecla(cadena, codi_tecla, filtre);
                    if (ASCII != 0) cadena = cadena + (char)ASCII;
                    break;
            }
            return cadena;
        }

        /// <summary>
        /// Converteix a 0 la cadena si esta buida o nomes conte un signe, o si el seu valor es 0.
        /// </summary>
        public static string VCadena_Lost(string cadena)
        {
            // parsable starts true and only a failed parse below sets it false.
            Boolean parsable = true;
            switch (cadena) {
                // Empty text and a bare sign both become "0" before the parse test below.
                case "":
                    cadena = "0";
                    break;
                // - Posa 0 si la cadena nomes conte el -
                case "-":
                    cadena = "0";
                    break;

                default:
                    // - Treu la coma si esta al final de la cadena
                    if (cadena.Substring(cadena.Length - 1, 1).Equals(((char)separadorDecimal).ToString())) {
                        cadena = cadena.Substring(0, cadena.Length - 1);
                    }
                    break;
            }
            // - Si la cadena es un numero igual a 0 queda expressada com a 0
            try {
                // Parsing follows the current culture. Text the parser rejects is returned
                // unchanged; the exception serves only as the not-a-number signal.
                double.Parse(cadena);
            }
            catch {
                parsable = false;
            }
            // Any spelling of zero collapses to "0". For example "00", "0,000" and "-0" all become
            // "0", since minus zero compares equal to 0.
            if (parsable && double.Parse(cadena) == 0) {
                cadena = "0";
            }

            return cadena;
        }

        /// <summary>
        /// Interpreta la cadena d'un control TextBox: separadors decimals i signes negatius.
        /// </summary>
        public static void VText(TextBox tb1)
        {
            int ACTIU;
            // - Posicio del cursor en la cadena
            ACTIU = tb1.SelectionStart;
            // - Converteix els signes de punt i coma al separador decimal
            string cadena = tb1.Text;
            string cadena2 = "";
            for (int i = 0; i <= cadena.Length - 1; i++) {
                if (cadena.Substring(i, 1).Equals(",") || cadena.Substring(i, 1).Equals(".")) {
                    cadena2 = cadena2 + (char)separadorDecimal;
                }
                else {
                    cadena2 = cadena2 + cadena.Substring(i, 1);
                }
            }
            cadena = cadena2;
            cadena2 = "";
            Boolean parsable;
            // - Elimina els altres separadors decimals; nomes queda el primer que aparegui
            for (int i = 0; i < cadena.Length; i++) {
                if (cadena.Substring(i, 1).Equals(((char)separadorDecimal).ToString())) {
                    parsable = true;
                    try {
                        double.Parse(cadena2);
                    }
                    catch {
                        parsable = false;
                    }
                    if (parsable) {
                        cadena2 = cadena2 + cadena.Substring(i, 1);
                    }
                    else {
                        ACTIU--;
                    }
                }
                else {
                    cadena2 = cadena2 + cadena.Substring(i, 1);
                }
            }
            cadena = cadena2;
            cadena2 = "";

            // - Gestio del signe -, si hi ha mes d'un s'elimina, excepte darrere d'una E
            for (int i = 0; i < cadena.Length; i++) {
                if (cadena.Substring(i, 1).Equals("-")) {
                    parsable = true;
                    try {
                        double.Parse(cadena.Substring(0, 1));
                    }
                    catch {
                        parsable = false;
                    }
                    if (!parsable) {
                        if (i == 0) {
                            cadena2 = cadena.Substring(i, 1);
                        }
                        else {
                            ACTIU--;
                        }
                    }
                    else if (i > 1 && cadena.Substring(i - 1, 1).Equals("E")) {
                        cadena2 = cadena2 + cadena.Substring(i, 1);
                    }
                    else {
                        if (cadena.Substring(1, 1) == "-") {
                            cadena2 = cadena.Substring(i, 1);
                            ACTIU--;
                        }
                        else {
                            cadena2 = "-" + cadena.Substring(0, i);
                        }
                    }
                }
                else {
                    cadena2 = cadena2 + cadena.Substring(i, 1);
                }
            }
            cadena = cadena2;
            // - Controla la posicio del cursor perque no sigui negativa
            if (ACTIU < 0) ACTIU = 0;

            // Text must be assigned before SelectionStart, because setting Text resets the caret;
            // the saved position is restored afterwards.
            tb1.Text = cadena2;
            tb1.SelectionStart = ACTIU;
        }

        /// <summary>
        /// Comprova el text en perdre el focus i treu els zeros sobrants.
        /// </summary>
        public static void VText_Lost(TextBox tb1)
        {
            // Empty text and a bare sign are replaced and the method returns at once, so the
            // Substring calls below never see empty text.
            switch (tb1.Text) {
                // - Un text buit o nomes amb el signe negatiu passa a 0
                case "":
                    tb1.Text = ("0");
                    return;
                case "-":
                    tb1.Text = ("0");
                    return;
            }
            // - Treu la coma si esta al final de la cadena
            if (tb1.Text.Substring(tb1.Text.Length - 1, 1).Equals(((char)separadorDecimal).ToString())) {
                tb1.Text = tb1.Text.Substring(0, tb1.Text.Length - 1);
            }
            // - Elimina els zeros que no son necessaris, tambe darrere del signe negatiu
            string cadena = tb1.Text;
            string cadena2 = cadena;
            if (cadena.Substring(0, 1).Equals("-")) {
                cadena2 = cadena2.Substring(1, cadena.Length - 1);
            }
            if (cadena2.Length > 1) {
                // A leading zero goes unless the separator follows it: "007" gives "7", "0,5" stays.
                while (cadena2.Substring(0, 1).Equals("0") && cadena2.Length > 1) {
                    if (cadena2.Substring(1, 1).Equals(((char)separadorDecimal).ToString())) {
                        break;
                    }
                    else {
                        cadena2 = cadena2.Substring(1, cadena2.Length - 1);
                    }
                }
                if (cadena.Substring(0, 1).Equals("-")) {
                    cadena2 = "-" + cadena2;
                }
                tb1.Text = cadena2;
            }

        }

        /// <summary>
        /// Retorna la part de la cadena posterior al text seleccionat.
        /// </summary>
        public static string noSelText(TextBox tb1)
        {

            return tb1.Text.Substring(tb1.SelectionStart + tb1.SelectedText.Length);
        }

        /// <summary>
        /// Retorna si la cadena es pot convertir a numero.
        /// </summary>
        public static Boolean valid(string cadena)
        {
            Boolean parsable = true;
            // Uses double.Parse in the current culture. Any exception, including
            // ArgumentNullException for null, is caught and becomes false, so whether a text is
            // accepted and what it means depend on the machine's culture.
            try { double.Parse(cadena); } catch { parsable = false; }

            return parsable;
        }

        /// <summary>
        /// Retorna la cadena amb el format de decimals que s'estableix amb el maxim de decimals i
        /// amb el separador de milers si sepMilers es 1.
        /// </summary>
        public static string decimals(double valor, int max, int sepMilers)
        {
            string texte;
            // valor.ToString() uses the current culture, so the text inspected below carries the
            // machine's decimal separator.
            string cadena = valor.ToString();
            string format;
            int i = 0;
            do {
                if (cadena.Substring(i, 1).Equals(((char)separadorDecimal).ToString()) && (cadena.Length - i - 1) < max) {
                    max = (cadena.Length - i - 1);
                    break;
                }
                else if (i == cadena.Length) {
                    max = 0;
                }
                i++;
            } while (i < cadena.Length);


            // sepMilers == 1 selects a pattern with thousands grouping; any other value gives
            // plain digits.
            if (sepMilers == 1) {
                format = "#,##0";
            }
            else {
                format = "0";
            }
            // One "0" is appended per requested decimal, so max = 3 with sepMilers = 1 builds
            // "#,##0.000". A max of 0 or less adds no decimal part.
            if (max > 0) {
                format = format + ".";
                for (i = 1; i <= max; i++) {
                    format = format + "0";
                }
            }
            if (max < 0) {
                texte = String.Format(cadena);
            }
            else {
                texte = String.Format("{0:" + format + "}", valor);
            }
            // - Els valors enters es formaten amb 2 decimals
            if (Math.Truncate(System.Convert.ToSingle(texte)) - System.Convert.ToSingle(texte) == 0 && (System.Convert.ToSingle(Math.Truncate(System.Convert.ToSingle(texte.Length)))) < (texte.Length - sepMilers)) {
                texte = String.Format("{0:0.00}", valor);
            }
            return texte;
        }
    }
}
