/*
 * Event handlers for a DevExpress wizard form that reconfigure its labels, icons, input boxes and
 * embedded browser according to which radio option is checked and what the user types.
 * radioButton3 and radioButton4 each switch the form between two sets of instructions. The
 * TextChanged handlers for textEdit14 and textEdit19 then update a shared status area
 * (labelControl40, labelControl46, pictureBox24) based on which radio buttons are checked.
 * wizardControl1_NextClick shows an online or offline status taken from textEdit5, and textEdit1's
 * text is used as a prefix in labelControl44. All handlers write to the same controls, so the
 * order in which they fire decides what the form finally shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraWizard;

namespace LorriNix.Win
{
    public partial class WizardForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs whenever radioButton3's Checked value flips, in either direction. When checked, it
        /// sets the form up for a guitar recorded as sold new: purchase-date instructions, a
        /// browser page, visible icons and bold prompts. When unchecked, it writes back the
        /// warranty wording. radioButton4_CheckedChanged writes many of the same labels
        /// (labelControl36, 39, 47–51), so when both handlers fire for one click, whichever runs
        /// last decides what is shown.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked == true)
            {
                labelControl33.Text = "Si se le entregó Nueva: Definir:Fecha, Serie de la Guitarra, valor de la Garantía, Accesorios";
                labelControl36.Text = "Después de la Fecha de Compra";

                // Navigate starts loading and returns at once, so the control updates below do not
                // wait for the page.
                webBrowser1.Navigate("http://music-man.jalvevia.com.co:85/Ventas.asp");
                textEdit14.Visible = true;
                // Writing textEdit14.Text raises its TextChanged event. If textEdit14_TextChanged
                // is attached, it runs now with radioButton3 already checked, and the
                // labelControl40 text it writes is then replaced by the assignments below.
                textEdit14.Text = "Determine la Fecha de Venta de esta guitarra";
                textEdit19.Visible = false;
                pictureBox6.Visible = true;
                pictureBox7.Visible = true;
                pictureBox10.Visible = true;
                pictureBox11.Visible = true;
                pictureBox12.Visible = true;
                pictureBox13.Visible = false;
                pictureBox14.Visible = false;
                pictureBox24.Visible = true;
                // Shows the Valid image from the project resources as the status icon for this
                // option.
                pictureBox24.Image = global::LorriNix.Win.Properties.Resources.Valid;

                labelControl39.Text = "Complete la Información acerca de La Guitarra a comprar";
                labelControl40.Text = "El sistema le está mostrando una Gitarra que aún no ha sido matriculada por un concesionario. Espere que el concesionario matricule y regrese a esta tarea";
                // Each Appearance change is paired with UseFont and UseForeColor set to true,
                // because DevExpress ignores the Appearance font and colour otherwise. The same
                // pattern repeats throughout the file.
                labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl40.Appearance.ForeColor = Color.Black;
                labelControl40.Appearance.Options.UseFont = true;
                labelControl40.Appearance.Options.UseForeColor = true;

                labelControl46.Visible = false;
                labelControl47.Text = "Precio Real de La Guitarra a $ estimado de";
                labelControl48.Text = "Digite la Serie de La Guitarra Ej: CTAC521 - SQ22213";
                labelControl23.Text = "Digite exclusivamente el número de la Cédula o NIT del Cliente";
                labelControl34.Text = "¿ Está seguro que la Guitarra se vendió Nueva ?";
                labelControl35.Text = "Si se vendió con un tiempo superior al Determinado: Definir:Fecha, Serie de la Guitarra, valor de la Garantía, Accesorios";
                labelControl49.Text = "Determine los Accesorios que la Guitarra deberia traer de fabrica";
                labelControl50.Text = "Indique el tiempo que la fabrica le ha entregado la garantia a esta Guitarra";
                labelControl51.Text = "Indique el tiempo que la fabrica le ha entregado la garantia al Cliente";
                labelControl52.Text = "Determine entonces la Fecha de Venta para esta Guitarra";
                labelControl52.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl52.Appearance.ForeColor = Color.Maroon;
                labelControl52.Appearance.Options.UseFont = true;
                labelControl52.Appearance.Options.UseForeColor = true;

                // Setting Checked to false raises CheckedChanged on radioButton1 and radioButton2
                // if they were checked, so their handlers run in the middle of this one. Clearing
                // radioButton1 also affects the test at the top of textEdit14_TextChanged.
                radioButton1.Checked = false;
                radioButton2.Checked = false;

                labelControl23.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl23.Appearance.ForeColor = Color.Black;
                labelControl23.Appearance.Options.UseFont = true;
                labelControl23.Appearance.Options.UseForeColor = true;

            }
            else
            {
                // Runs when radioButton3 is unchecked. It hides only pictureBox6, 7 and 10, and
                // leaves the other icons, labelControl33, labelControl40, labelControl52 and the
                // browser as they were.
                labelControl36.Text = "Definir Garantía";
                pictureBox6.Visible = false;
                pictureBox7.Visible = false;
                pictureBox10.Visible = false;
               
                labelControl39.Text = "Complete la Información para la Garantía";
                labelControl47.Text = "Define el Precio de Venta Real de La Guitarra a $ estimado de";
                labelControl48.Text = "Define la serie de La Guitarra Ej: CTAC521 - SQ22213";
                labelControl23.Text = "Define Documento del Cliente";
                labelControl49.Text = "Determine los Accesorios que la Guitarra Trae actualmente";
                labelControl50.Text = "Indique el tiempo de garantia entregado por el concesionario en el momento de la venta";
                labelControl51.Text = "Indique el tiempo de garantia entregado por el distribuidor en el momento de la venta";
            }
        }

        /// <summary>
        /// Counterpart of radioButton3_CheckedChanged for the warranty-replacement option. When
        /// checked, it loads a different page, asks for the guitar's serial and shows the
        /// serial-check status. When unchecked, it restores the alternate texts and hides
        /// pictureBox6, 7, 10, 12 and 13.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked == true)
            {
                labelControl33.Text = "Define entonces: Serie, Accesorios actuales, Valor Real de La Garantía";
                labelControl36.Text = "Después de la Fecha Actual. Ingrese exclusivamente el tiempo de la Garantía";

                webBrowser1.Navigate("http://music-man.jalvevia.com.co:86/Inventario2.asp");
                textEdit14.Visible = true;
                // This again raises textEdit14's TextChanged before labelControl40 and
                // labelControl46 are set below, so the status area ends with the values written in
                // this handler rather than those from that event.
                textEdit14.Text = "Digite la Serie de La Guitarra Ej: CTAC521 - SQ22213";
                textEdit19.Visible = false;
                pictureBox6.Visible = true;
                pictureBox7.Visible = true;
                pictureBox10.Visible = true;
                pictureBox11.Visible = true;
                pictureBox12.Visible = false;
                pictureBox13.Visible = true;
                pictureBox14.Visible = false;
                pictureBox24.Visible = true;


                labelControl39.Text = "Complete la Información acerca de La Guitarra a Entregar en garantía";
                labelControl40.Text = "Se ha detectado la serie de esta Guitarra. Tal vez se le entregó en garantía. Ha Retornado, Verifique";
                labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl40.Appearance.ForeColor = Color.Black;
                labelControl40.Appearance.Options.UseFont = true;
                labelControl40.Appearance.Options.UseForeColor = true;

                labelControl46.Visible = true;
                // Compares textEdit14 with the prompt text assigned to it above. While the box
                // still holds that prompt, the status switches to the Attention image,
                // labelControl46 is hidden, and labelControl40 asks in maroon for a serial and a
                // click on Validar.
                if (textEdit14.Text == "Digite la Serie de La Guitarra Ej: CTAC521 - SQ22213")
                {
                    pictureBox24.Visible = true;
                    pictureBox24.Image = global::LorriNix.Win.Properties.Resources.Attention_Image;

                    labelControl46.Visible = false;

                    labelControl40.Text = "Escriba La Serie y Pulse Validar";

                    labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                    labelControl40.Appearance.ForeColor = Color.Maroon;
                    labelControl40.Appearance.Options.UseFont = true;
                    labelControl40.Appearance.Options.UseForeColor = true;
                }


                labelControl47.Text = "El Accesorio Es el Nuevo que se le dará al cliente";
                labelControl48.Text = "Para dar Devolucion a otro cliente sin cargar el Valor del accesorio Guitarra Real";
                labelControl23.Text = "Define el Valor del Accesorio Nuevo ";
                labelControl49.Text = "Determine los Accesorios que la Guitarra deberia traer de fabrica";
                labelControl50.Text = "Indique el tiempo que la fabrica le ha entregado la garantia a esta Guitarra";
                labelControl51.Text = "Indique el tiempo que la fabrica le ha entregado la garantia al Cliente";
                labelControl52.Text = "Determine el valor de esta transacción ";
                labelControl52.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl52.Appearance.ForeColor = Color.Maroon;
                labelControl52.Appearance.Options.UseFont = true;
                labelControl52.Appearance.Options.UseForeColor = true;

                // Clears radioButton1 and radioButton2 as the radioButton3 handler does, with the
                // same event side effects.
                radioButton1.Checked = false;
                radioButton2.Checked = false;

                labelControl23.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl23.Appearance.ForeColor = Color.Maroon;
                labelControl23.Appearance.Options.UseFont = true;
                labelControl23.Appearance.Options.UseForeColor = true;

                textEdit14.Visible = true;
                textEdit19.Visible = false;
            }
            else
            {
               
                // Unchecked branch. Unlike the radioButton3 handler, it also hides pictureBox12
                // and 13, but leaves pictureBox11, 14 and 24 untouched.
                labelControl36.Text = "Define Entonces";
                pictureBox6.Visible = false;
                pictureBox7.Visible = false;
                pictureBox10.Visible = false;
                pictureBox12.Visible = false;
                pictureBox13.Visible = false;


                labelControl39.Text = "Complete la Información de la Garantía de la guitarra a vender";
                labelControl47.Text = "Define el Accesorio que se entregó siempre";
                labelControl48.Text = "Define sólo para identificar el accesorio";
                labelControl23.Text = "Define el Valor del Accesorio";
                labelControl49.Text = "Determine los Accesorios que la Guitarra a Entregar en garantía trae actualmente";
                labelControl50.Text = "Indique el tiempo de garantia entregado por el concesionario";
                labelControl51.Text = "Indique el tiempo de garantia entregado por el distribuidor";
            }
        }

        private void wizardControl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs when Next is pressed on wizardControl1 and refreshes the connection and licence
        /// status texts each time. It never sets e.Handled, so it does not cancel the page change.
        /// </summary>
        private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {

            // Only when leaving the welcome page with xpCollectionClients empty does it call
            // simpleButton1_Click directly. It passes the form as sender and a new EventArgs, so
            // that button's click code runs before the wizard moves on.
            if ((wizardControl1.SelectedPage == welcomeWizardPage1)
                    && (xpCollectionClients.Count == 0))
            {
                simpleButton1_Click(this, new EventArgs());
            }


            // textEdit5 carries the connection state as text. The == comparison is ordinal and
            // case-sensitive, so only this exact string selects the offline branch. Any other
            // value, including an empty box, is treated as online.
            if (textEdit5.Text == "Sever Offline")
            {
                labelControl43.Text = "Si ha instalado todo al revés ó Ha habido un problema eléctrico";
                labelControl43.Appearance.ForeColor = Color.Maroon;
                labelControl43.Appearance.Options.UseForeColor = true;
                pictureBox20.Visible = true;

                // labelControl44 is rebuilt from textEdit1's current text plus a fixed sentence.
                // An empty textEdit1 leaves the sentence starting with a space.
                labelControl44.Text = textEdit1.Text + " Espere unos minutos mientras se restablece la conexión y digite Reintentar Ó Cancelar y cierre";
                labelControl44.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl44.Appearance.ForeColor = Color.Maroon;
                labelControl44.Appearance.Options.UseFont = true;
                labelControl44.Appearance.Options.UseForeColor = true;


                labelControl37.Text = "Atención! Digite Conexión Ó Programa Fuera de línea o Comprobando Licencia";
                labelControl37.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl37.Appearance.ForeColor = Color.Maroon;
                labelControl37.Appearance.Options.UseFont = true;
                labelControl37.Appearance.Options.UseForeColor = true;
                // pictureBox4 shows Invalid when offline and Valid when online. pictureBox20 is
                // shown only in this branch and hidden in the other.
                pictureBox4.Image = global::LorriNix.Win.Properties.Resources.Invalid;

                // labelControl64 is made visible with the same bold black style in both branches.
                labelControl64.Visible = true;
                labelControl64.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl64.Appearance.ForeColor = Color.Black;
                labelControl64.Appearance.Options.UseFont = true;
                labelControl64.Appearance.Options.UseForeColor = true;


            }
            else
            {
                pictureBox20.Visible = false;

                labelControl43.Text = "Ud se ha Conectado Exitosamente al Host Del Sistema";
                // This is the same sentence textEdit1_TextChanged writes, so any later edit to
                // textEdit1 puts labelControl44 back to this wording even after an offline result.
                labelControl44.Text = textEdit1.Text + " Digite los Datos Originales con que ha accedido al Servidor al Inicio";
                labelControl44.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl44.Appearance.ForeColor = Color.Maroon;
                labelControl44.Appearance.Options.UseFont = true;
                labelControl44.Appearance.Options.UseForeColor = true;

                labelControl37.Text = "Programa en línea,  Licencia Válida";
                labelControl37.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl37.Appearance.ForeColor = Color.Black;
                labelControl37.Appearance.Options.UseFont = true;
                labelControl37.Appearance.Options.UseForeColor = true;
                pictureBox4.Image = global::LorriNix.Win.Properties.Resources.Valid;

                labelControl64.Visible = true;
                labelControl64.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                labelControl64.Appearance.ForeColor = Color.Black;
                labelControl64.Appearance.Options.UseFont = true;
                labelControl64.Appearance.Options.UseForeColor = true;


            }
        }
        /// <summary>
        /// Updates the status area as textEdit19 changes. The two tests are independent, so both
        /// blocks can run. For example, with radioButton3 checked and radioButton4 not, the first
        /// block shows labelControl46 with the typed text, then the second overwrites
        /// labelControl40 and hides labelControl46 again. With radioButton4 checked and
        /// radioButton3 not, neither block runs.
        /// </summary>
        private void textEdit19_TextChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked != true)
            {

                pictureBox24.Image = global::LorriNix.Win.Properties.Resources.Valid;
                labelControl40.Text = "Digite Accesorio de la Garantía";
                labelControl40.Text = "Determine el nuevo Accesorio entregado siempre";

                labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl40.Appearance.ForeColor = Color.Black;
                labelControl40.Appearance.Options.UseFont = true;
                labelControl40.Appearance.Options.UseForeColor = true;
                labelControl46.Visible = true;
                labelControl46.Text = textEdit19.Text;
                labelControl46.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl46.Appearance.ForeColor = Color.Black;
                labelControl46.Appearance.Options.UseFont = true;
                labelControl46.Appearance.Options.UseForeColor = true;
            }

            if (radioButton3.Checked == true)
            {
                pictureBox24.Image = global::LorriNix.Win.Properties.Resources.Valid;
                labelControl40.Text = "Lea cuidadosamente las instrucciones anteriores";

                labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl40.Appearance.ForeColor = Color.Black;
                labelControl40.Appearance.Options.UseFont = true;
                labelControl40.Appearance.Options.UseForeColor = true;
                labelControl46.Visible = false;
            }
        }
        /// <summary>
        /// Same pattern for textEdit14, keyed on radioButton1 instead of radioButton4. When
        /// radioButton1 is unchecked, the typed serial is mirrored into labelControl46. If
        /// radioButton3 is also checked, the second block runs afterwards, keeps labelControl46
        /// showing the text, and replaces labelControl40 with its note that the field is
        /// informational. With radioButton1 checked and radioButton3 not, nothing changes.
        /// </summary>
        private void textEdit14_TextChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked != true)
            {

                pictureBox24.Image = global::LorriNix.Win.Properties.Resources.Valid;
                labelControl40.Text = "Determine la Serie actual de la guitarra a entregar en garantía";

                labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl40.Appearance.ForeColor = Color.Black;
                labelControl40.Appearance.Options.UseFont = true;
                labelControl40.Appearance.Options.UseForeColor = true;
                labelControl46.Visible = true;
                labelControl46.Text = textEdit14.Text;
                labelControl46.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl46.Appearance.ForeColor = Color.Black;
                labelControl46.Appearance.Options.UseFont = true;
                labelControl46.Appearance.Options.UseForeColor = true;
            }


            if (radioButton3.Checked == true)
            {

                pictureBox24.Image = global::LorriNix.Win.Properties.Resources.Valid;
                labelControl40.Text = "Este Campo es informativo nada más";
                labelControl40.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl40.Appearance.ForeColor = Color.Black;
                labelControl40.Appearance.Options.UseFont = true;
                labelControl40.Appearance.Options.UseForeColor = true;
                labelControl46.Visible = true;
                labelControl46.Text = textEdit14.Text;
                labelControl46.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular);
                labelControl46.Appearance.ForeColor = Color.Black;
                labelControl46.Appearance.Options.UseFont = true;
                labelControl46.Appearance.Options.UseForeColor = true;
            }




        }

        /// <summary>
        /// Keeps labelControl44 in step with textEdit1 by prefixing its text to the fixed
        /// instruction, using the bold maroon style also set in wizardControl1_NextClick.
        /// </summary>
        private void textEdit1_TextChanged(object sender, EventArgs e)
        {
            labelControl44.Text = textEdit1.Text + " Digite los Datos Originales con que ha accedido al Servidor al Inicio";
            labelControl44.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            labelControl44.Appearance.ForeColor = Color.Maroon;
            labelControl44.Appearance.Options.UseFont = true;
            labelControl44.Appearance.Options.UseForeColor = true;
        }

        private void groupControl13_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens RegistrationForm modally. ShowDialog blocks until the dialog closes, its result is
        /// not read, and the using block disposes the form afterwards.
        /// </summary>
        private void simpleButtonActivate_Click(object sender, EventArgs e)
        {
            using (RegistrationForm frm = new RegistrationForm())
            {

                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. It is disposed only on an explicit
            // Dispose call (disposing true) and only when it exists, while base.Dispose always
            // runs last so the form's own cleanup follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
