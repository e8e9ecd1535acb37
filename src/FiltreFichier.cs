/*
 * A Windows Forms dialog for picking channels from a multi-select list and setting calibration,
 * screen-layout and undersampling options, which it exposes through public fields. Changing the
 * list selection or the XY check box reruns CHANGE_LISTE, which shows and hides the XY box and the
 * screen group. The undersampling check box writes straight to a static flag on Module1. OK hands
 * off to CEST_OK, while button2 sets ValidSortie to 0 and closes.
 */
#pragma warning disable 109

namespace VIEW
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	
	public partial class FiltreFichier : Form
	{
		
		/// <summary>
		/// Upper bound for the loop in CHANGE_LISTE, so it must not exceed listBox1's item count or
		/// GetSelected throws ArgumentOutOfRangeException.
		/// </summary>
		public byte NombreVoieFonc;
		
		/// <summary>
		/// Set by the screen radio buttons: 0 for the old screen, 1 for separate screens, 2 for one
		/// screen.
		/// </summary>
		public byte NombreEcran;
		
		public string NomFichier;
		
		public string Mes_Label;
		
		public string Mes_DateTrigger;
		
		public byte ValidSortie;
		
		/// <summary>
		/// 0 or 1, from whichever calibre radio button last raised CheckedChanged.
		/// </summary>
		public byte TypeCalibre;
		
		private Panel panel1;
		
		private GroupBox groupBoxCalibre;
		
		private RadioButton radioButtonCalibre2;
		
		private GroupBox groupBoxEcran;
		
		private CheckBox checkBoxXY;
		
		private RadioButton radioButtonAncienEcran;
		
		private RadioButton radioButtonPlusieurEcran;
		
		private RadioButton radioButton1ecran;
		
		private GroupBox groupBoxUnderSampling;
		
		private RadioButton radioButtonUS2;
		
		private RadioButton radioButtonUS1;
		
		private RadioButton radioButtonUS22;
		
		private RadioButton radioButtonUS21;
		
		private RadioButton radioButtonUS20;
		
		private RadioButton radioButtonUS19;
		
		private RadioButton radioButtonUS18;
		
		private RadioButton radioButtonUS17;
		
		private RadioButton radioButtonUS16;
		
		private RadioButton radioButtonUS15;
		
		private RadioButton radioButtonUS14;
		
		private RadioButton radioButtonUS13;
		
		private RadioButton radioButtonUS12;
		
		private RadioButton radioButtonUS11;
		
		private RadioButton radioButtonUS10;
		
		private RadioButton radioButtonUS9;
		
		private RadioButton radioButtonUS8;
		
		private RadioButton radioButtonUS7;
		
		private RadioButton radioButtonUS6;
		
		private RadioButton radioButtonUS5;
		
		private RadioButton radioButtonUS4;
		
		private RadioButton radioButtonUS3;
		
		private CheckBox sousEchantillon;
		
		private RadioButton radioButtonCalibre1;
		
		private Button buttonOK;
		
		private Button button2;
		
		private Label label1;
		
		private Label label2;
		
		public ListBox listBox1;
		
		private System.ComponentModel.Container components;
		public void CHANGE_LISTE()
		{
			byte Voie;
			byte NbChoisies = 0;
			for (Voie = 0; Voie < NombreVoieFonc; Voie = (byte)(Voie + 1))
			{
				if (listBox1.GetSelected(Voie))
				{
					NbChoisies = (byte)(NbChoisies + 1);
				}
			}
			// XY is offered only when at least two channels are selected.
			checkBoxXY.Visible = NbChoisies >= 2;
			bool EcranVisible = false;
			// The screen group is hidden only when XY is checked and two or more channels are
			// selected. For example, 3 selected with XY checked hides it, but dropping to 1 shows
			// it again even though the now-hidden XY box stays checked.
			if (!checkBoxXY.Checked)
			{
				EcranVisible = true;
			}
			if (NbChoisies <= 1)
			{
				EcranVisible = true;
			}
			groupBoxEcran.Visible = EcranVisible;
		}
		
		public void MOD_XY()
		{
			CHANGE_LISTE();
		}
		
		public void sousEchantillonage()
		{
			// Sets a static flag, so the choice outlives this form instance.
			Module1.sousEchantillonageEnabled = sousEchantillon.Checked;
		}
		
		public FiltreFichier()
		{
			InitializeComponent();
		}
		
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		
		private void InitializeComponent()
		{
			buttonOK = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			listBox1 = new System.Windows.Forms.ListBox();
			panel1 = new System.Windows.Forms.Panel();
			groupBoxCalibre = new System.Windows.Forms.GroupBox();
			radioButtonCalibre2 = new System.Windows.Forms.RadioButton();
			radioButtonCalibre1 = new System.Windows.Forms.RadioButton();
			groupBoxEcran = new System.Windows.Forms.GroupBox();
			radioButtonAncienEcran = new System.Windows.Forms.RadioButton();
			radioButtonPlusieurEcran = new System.Windows.Forms.RadioButton();
			radioButton1ecran = new System.Windows.Forms.RadioButton();
			checkBoxXY = new System.Windows.Forms.CheckBox();
			groupBoxUnderSampling = new System.Windows.Forms.GroupBox();
			radioButtonUS22 = new System.Windows.Forms.RadioButton();
			radioButtonUS21 = new System.Windows.Forms.RadioButton();
			radioButtonUS20 = new System.Windows.Forms.RadioButton();
			radioButtonUS19 = new System.Windows.Forms.RadioButton();
			radioButtonUS18 = new System.Windows.Forms.RadioButton();
			radioButtonUS17 = new System.Windows.Forms.RadioButton();
			radioButtonUS16 = new System.Windows.Forms.RadioButton();
			radioButtonUS15 = new System.Windows.Forms.RadioButton();
			radioButtonUS14 = new System.Windows.Forms.RadioButton();
			radioButtonUS13 = new System.Windows.Forms.RadioButton();
			radioButtonUS12 = new System.Windows.Forms.RadioButton();
			radioButtonUS11 = new System.Windows.Forms.RadioButton();
			radioButtonUS10 = new System.Windows.Forms.RadioButton();
			radioButtonUS9 = new System.Windows.Forms.RadioButton();
			radioButtonUS8 = new System.Windows.Forms.RadioButton();
			radioButtonUS7 = new System.Windows.Forms.RadioButton();
			radioButtonUS6 = new System.Windows.Forms.RadioButton();
			radioButtonUS5 = new System.Windows.Forms.RadioButton();
			radioButtonUS4 = new System.Windows.Forms.RadioButton();
			radioButtonUS3 = new System.Windows.Forms.RadioButton();
			radioButtonUS2 = new System.Windows.Forms.RadioButton();
			radioButtonUS1 = new System.Windows.Forms.RadioButton();
			sousEchantillon = new System.Windows.Forms.CheckBox();
			panel1.SuspendLayout();
			groupBoxCalibre.SuspendLayout();
			groupBoxEcran.SuspendLayout();
			groupBoxUnderSampling.SuspendLayout();
			base.SuspendLayout();
			buttonOK.Location = new System.Drawing.Point(351, 376);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(75, 23);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			button2.Location = new System.Drawing.Point(256, 376);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(75, 23);
			button2.TabIndex = 1;
			button2.Text = "button2";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new System.EventHandler(button2_Click);
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 13);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(35, 13);
			label1.TabIndex = 2;
			label1.Text = "label1";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 39);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(35, 13);
			label2.TabIndex = 3;
			label2.Text = "label2";
			listBox1.FormattingEnabled = true;
			listBox1.Location = new System.Drawing.Point(23, 67);
			listBox1.Name = "listBox1";
			listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			listBox1.Size = new System.Drawing.Size(225, 329);
			listBox1.TabIndex = 4;
			listBox1.SelectedIndexChanged += new System.EventHandler(listBox1_SelectedIndexChanged);
			panel1.BackColor = System.Drawing.SystemColors.ControlLight;
			panel1.Controls.Add(label1);
			panel1.Controls.Add(label2);
			panel1.Location = new System.Drawing.Point(23, 3);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(404, 58);
			panel1.TabIndex = 5;
			groupBoxCalibre.Controls.Add(radioButtonCalibre2);
			groupBoxCalibre.Controls.Add(radioButtonCalibre1);
			groupBoxCalibre.Location = new System.Drawing.Point(256, 72);
			groupBoxCalibre.Name = "groupBoxCalibre";
			groupBoxCalibre.Size = new System.Drawing.Size(170, 70);
			groupBoxCalibre.TabIndex = 4;
			groupBoxCalibre.TabStop = false;
			groupBoxCalibre.Text = "Calibre";
			radioButtonCalibre2.AutoSize = true;
			radioButtonCalibre2.Location = new System.Drawing.Point(18, 42);
			radioButtonCalibre2.Name = "radioButtonCalibre2";
			radioButtonCalibre2.Size = new System.Drawing.Size(69, 17);
			radioButtonCalibre2.TabIndex = 1;
			radioButtonCalibre2.TabStop = true;
			radioButtonCalibre2.Text = "radioCal2";
			radioButtonCalibre2.UseVisualStyleBackColor = true;
			radioButtonCalibre2.CheckedChanged += new System.EventHandler(radioButtonCalibre2_CheckedChanged);
			radioButtonCalibre1.AutoSize = true;
			radioButtonCalibre1.Location = new System.Drawing.Point(18, 19);
			radioButtonCalibre1.Name = "radioButtonCalibre1";
			radioButtonCalibre1.Size = new System.Drawing.Size(68, 17);
			radioButtonCalibre1.TabIndex = 0;
			radioButtonCalibre1.TabStop = true;
			radioButtonCalibre1.Text = "radiocal1";
			radioButtonCalibre1.UseVisualStyleBackColor = true;
			radioButtonCalibre1.CheckedChanged += new System.EventHandler(radioButtonCalibre1_CheckedChanged);
			groupBoxEcran.Controls.Add(radioButtonAncienEcran);
			groupBoxEcran.Controls.Add(radioButtonPlusieurEcran);
			groupBoxEcran.Controls.Add(radioButton1ecran);
			groupBoxEcran.Location = new System.Drawing.Point(256, 185);
			groupBoxEcran.Name = "groupBoxEcran";
			groupBoxEcran.Size = new System.Drawing.Size(170, 174);
			groupBoxEcran.TabIndex = 2;
			groupBoxEcran.TabStop = false;
			groupBoxEcran.Visible = false;
			radioButtonAncienEcran.AutoSize = true;
			radioButtonAncienEcran.Location = new System.Drawing.Point(18, 36);
			radioButtonAncienEcran.Name = "radioButtonAncienEcran";
			radioButtonAncienEcran.Size = new System.Drawing.Size(88, 17);
			radioButtonAncienEcran.TabIndex = 3;
			radioButtonAncienEcran.TabStop = true;
			radioButtonAncienEcran.Text = "Ancien ecran";
			radioButtonAncienEcran.UseVisualStyleBackColor = true;
			radioButtonAncienEcran.CheckedChanged += new System.EventHandler(radioButtonAncienEcran_CheckedChanged);
			radioButtonPlusieurEcran.AutoSize = true;
			radioButtonPlusieurEcran.Location = new System.Drawing.Point(18, 151);
			radioButtonPlusieurEcran.Name = "radioButtonPlusieurEcran";
			radioButtonPlusieurEcran.Size = new System.Drawing.Size(88, 17);
			radioButtonPlusieurEcran.TabIndex = 2;
			radioButtonPlusieurEcran.TabStop = true;
			radioButtonPlusieurEcran.Text = "Ecran separe";
			radioButtonPlusieurEcran.UseVisualStyleBackColor = true;
			radioButtonPlusieurEcran.CheckedChanged += new System.EventHandler(radioButtonPlusieurEcran_CheckedChanged);
			radioButton1ecran.AutoSize = true;
			radioButton1ecran.Location = new System.Drawing.Point(18, 96);
			radioButton1ecran.Name = "radioButton1ecran";
			radioButton1ecran.Size = new System.Drawing.Size(61, 17);
			radioButton1ecran.TabIndex = 1;
			radioButton1ecran.TabStop = true;
			radioButton1ecran.Text = "1 ecran";
			radioButton1ecran.UseVisualStyleBackColor = true;
			radioButton1ecran.CheckedChanged += new System.EventHandler(radioButton1ecran_CheckedChanged);
			checkBoxXY.AutoSize = true;
			checkBoxXY.Location = new System.Drawing.Point(256, 162);
			checkBoxXY.Name = "checkBoxXY";
			checkBoxXY.Size = new System.Drawing.Size(40, 17);
			checkBoxXY.TabIndex = 0;
			checkBoxXY.Text = "XY";
			checkBoxXY.UseVisualStyleBackColor = true;
			checkBoxXY.CheckedChanged += new System.EventHandler(checkBoxXY_CheckedChanged);
			groupBoxUnderSampling.Controls.Add(sousEchantillon);
			groupBoxUnderSampling.Controls.Add(radioButtonUS22);
			groupBoxUnderSampling.Controls.Add(radioButtonUS21);
			groupBoxUnderSampling.Controls.Add(radioButtonUS20);
			groupBoxUnderSampling.Controls.Add(radioButtonUS19);
			groupBoxUnderSampling.Controls.Add(radioButtonUS18);
			groupBoxUnderSampling.Controls.Add(radioButtonUS17);
			groupBoxUnderSampling.Controls.Add(radioButtonUS16);
			groupBoxUnderSampling.Controls.Add(radioButtonUS15);
			groupBoxUnderSampling.Controls.Add(radioButtonUS14);
			groupBoxUnderSampling.Controls.Add(radioButtonUS13);
			groupBoxUnderSampling.Controls.Add(radioButtonUS12);
			groupBoxUnderSampling.Controls.Add(radioButtonUS11);
			groupBoxUnderSampling.Controls.Add(radioButtonUS10);
			groupBoxUnderSampling.Controls.Add(radioButtonUS9);
			groupBoxUnderSampling.Controls.Add(radioButtonUS8);
			groupBoxUnderSampling.Controls.Add(radioButtonUS7);
			groupBoxUnderSampling.Controls.Add(radioButtonUS6);
			groupBoxUnderSampling.Controls.Add(radioButtonUS5);
			groupBoxUnderSampling.Controls.Add(radioButtonUS4);
			groupBoxUnderSampling.Controls.Add(radioButtonUS3);
			groupBoxUnderSampling.Controls.Add(radioButtonUS2);
			groupBoxUnderSampling.Controls.Add(radioButtonUS1);
			groupBoxUnderSampling.Location = new System.Drawing.Point(440, 72);
			groupBoxUnderSampling.Name = "groupBoxUnderSampling";
			groupBoxUnderSampling.Size = new System.Drawing.Size(170, 297);
			groupBoxUnderSampling.TabIndex = 5;
			groupBoxUnderSampling.TabStop = false;
			groupBoxUnderSampling.Text = "Sous-échantillonnage";
			radioButtonUS22.AutoSize = true;
			radioButtonUS22.Location = new System.Drawing.Point(89, 274);
			radioButtonUS22.Name = "radioButtonUS22";
			radioButtonUS22.Size = new System.Drawing.Size(71, 17);
			radioButtonUS22.TabIndex = 21;
			radioButtonUS22.TabStop = true;
			radioButtonUS22.Text = "radious22";
			radioButtonUS22.UseVisualStyleBackColor = true;
			radioButtonUS21.AutoSize = true;
			radioButtonUS21.Location = new System.Drawing.Point(89, 251);
			radioButtonUS21.Name = "radioButtonUS21";
			radioButtonUS21.Size = new System.Drawing.Size(71, 17);
			radioButtonUS21.TabIndex = 20;
			radioButtonUS21.TabStop = true;
			radioButtonUS21.Text = "radious21";
			radioButtonUS21.UseVisualStyleBackColor = true;
			radioButtonUS20.AutoSize = true;
			radioButtonUS20.Location = new System.Drawing.Point(89, 228);
			radioButtonUS20.Name = "radioButtonUS20";
			radioButtonUS20.Size = new System.Drawing.Size(71, 17);
			radioButtonUS20.TabIndex = 19;
			radioButtonUS20.TabStop = true;
			radioButtonUS20.Text = "radious20";
			radioButtonUS20.UseVisualStyleBackColor = true;
			radioButtonUS19.AutoSize = true;
			radioButtonUS19.Location = new System.Drawing.Point(89, 205);
			radioButtonUS19.Name = "radioButtonUS19";
			radioButtonUS19.Size = new System.Drawing.Size(71, 17);
			radioButtonUS19.TabIndex = 18;
			radioButtonUS19.TabStop = true;
			radioButtonUS19.Text = "radious19";
			radioButtonUS19.UseVisualStyleBackColor = true;
			radioButtonUS18.AutoSize = true;
			radioButtonUS18.Location = new System.Drawing.Point(89, 182);
			radioButtonUS18.Name = "radioButtonUS18";
			radioButtonUS18.Size = new System.Drawing.Size(71, 17);
			radioButtonUS18.TabIndex = 17;
			radioButtonUS18.TabStop = true;
			radioButtonUS18.Text = "radious18";
			radioButtonUS18.UseVisualStyleBackColor = true;
			radioButtonUS17.AutoSize = true;
			radioButtonUS17.Location = new System.Drawing.Point(89, 159);
			radioButtonUS17.Name = "radioButtonUS17";
			radioButtonUS17.Size = new System.Drawing.Size(71, 17);
			radioButtonUS17.TabIndex = 16;
			radioButtonUS17.TabStop = true;
			radioButtonUS17.Text = "radious17";
			radioButtonUS17.UseVisualStyleBackColor = true;
			radioButtonUS16.AutoSize = true;
			radioButtonUS16.Location = new System.Drawing.Point(89, 136);
			radioButtonUS16.Name = "radioButtonUS16";
			radioButtonUS16.Size = new System.Drawing.Size(71, 17);
			radioButtonUS16.TabIndex = 15;
			radioButtonUS16.TabStop = true;
			radioButtonUS16.Text = "radious16";
			radioButtonUS16.UseVisualStyleBackColor = true;
			radioButtonUS15.AutoSize = true;
			radioButtonUS15.Location = new System.Drawing.Point(89, 113);
			radioButtonUS15.Name = "radioButtonUS15";
			radioButtonUS15.Size = new System.Drawing.Size(71, 17);
			radioButtonUS15.TabIndex = 14;
			radioButtonUS15.TabStop = true;
			radioButtonUS15.Text = "radious15";
			radioButtonUS15.UseVisualStyleBackColor = true;
			radioButtonUS14.AutoSize = true;
			radioButtonUS14.Location = new System.Drawing.Point(89, 90);
			radioButtonUS14.Name = "radioButtonUS14";
			radioButtonUS14.Size = new System.Drawing.Size(71, 17);
			radioButtonUS14.TabIndex = 13;
			radioButtonUS14.TabStop = true;
			radioButtonUS14.Text = "radious14";
			radioButtonUS14.UseVisualStyleBackColor = true;
			radioButtonUS13.AutoSize = true;
			radioButtonUS13.Location = new System.Drawing.Point(89, 65);
			radioButtonUS13.Name = "radioButtonUS13";
			radioButtonUS13.Size = new System.Drawing.Size(71, 17);
			radioButtonUS13.TabIndex = 12;
			radioButtonUS13.TabStop = true;
			radioButtonUS13.Text = "radious13";
			radioButtonUS13.UseVisualStyleBackColor = true;
			radioButtonUS12.AutoSize = true;
			radioButtonUS12.Location = new System.Drawing.Point(89, 42);
			radioButtonUS12.Name = "radioButtonUS12";
			radioButtonUS12.Size = new System.Drawing.Size(71, 17);
			radioButtonUS12.TabIndex = 11;
			radioButtonUS12.TabStop = true;
			radioButtonUS12.Text = "radious12";
			radioButtonUS12.UseVisualStyleBackColor = true;
			radioButtonUS11.AutoSize = true;
			radioButtonUS11.Location = new System.Drawing.Point(18, 274);
			radioButtonUS11.Name = "radioButtonUS11";
			radioButtonUS11.Size = new System.Drawing.Size(71, 17);
			radioButtonUS11.TabIndex = 10;
			radioButtonUS11.TabStop = true;
			radioButtonUS11.Text = "radious11";
			radioButtonUS11.UseVisualStyleBackColor = true;
			radioButtonUS10.AutoSize = true;
			radioButtonUS10.Location = new System.Drawing.Point(18, 251);
			radioButtonUS10.Name = "radioButtonUS10";
			radioButtonUS10.Size = new System.Drawing.Size(71, 17);
			radioButtonUS10.TabIndex = 9;
			radioButtonUS10.TabStop = true;
			radioButtonUS10.Text = "radious10";
			radioButtonUS10.UseVisualStyleBackColor = true;
			radioButtonUS9.AutoSize = true;
			radioButtonUS9.Location = new System.Drawing.Point(18, 228);
			radioButtonUS9.Name = "radioButtonUS9";
			radioButtonUS9.Size = new System.Drawing.Size(65, 17);
			radioButtonUS9.TabIndex = 8;
			radioButtonUS9.TabStop = true;
			radioButtonUS9.Text = "radious9";
			radioButtonUS9.UseVisualStyleBackColor = true;
			radioButtonUS8.AutoSize = true;
			radioButtonUS8.Location = new System.Drawing.Point(18, 205);
			radioButtonUS8.Name = "radioButtonUS8";
			radioButtonUS8.Size = new System.Drawing.Size(65, 17);
			radioButtonUS8.TabIndex = 7;
			radioButtonUS8.TabStop = true;
			radioButtonUS8.Text = "radious8";
			radioButtonUS8.UseVisualStyleBackColor = true;
			radioButtonUS7.AutoSize = true;
			radioButtonUS7.Location = new System.Drawing.Point(18, 182);
			radioButtonUS7.Name = "radioButtonUS7";
			radioButtonUS7.Size = new System.Drawing.Size(65, 17);
			radioButtonUS7.TabIndex = 6;
			radioButtonUS7.TabStop = true;
			radioButtonUS7.Text = "radious7";
			radioButtonUS7.UseVisualStyleBackColor = true;
			radioButtonUS6.AutoSize = true;
			radioButtonUS6.Location = new System.Drawing.Point(18, 159);
			radioButtonUS6.Name = "radioButtonUS6";
			radioButtonUS6.Size = new System.Drawing.Size(65, 17);
			radioButtonUS6.TabIndex = 5;
			radioButtonUS6.TabStop = true;
			radioButtonUS6.Text = "radious6";
			radioButtonUS6.UseVisualStyleBackColor = true;
			radioButtonUS5.AutoSize = true;
			radioButtonUS5.Location = new System.Drawing.Point(18, 136);
			radioButtonUS5.Name = "radioButtonUS5";
			radioButtonUS5.Size = new System.Drawing.Size(65, 17);
			radioButtonUS5.TabIndex = 4;
			radioButtonUS5.TabStop = true;
			radioButtonUS5.Text = "radious5";
			radioButtonUS5.UseVisualStyleBackColor = true;
			radioButtonUS4.AutoSize = true;
			radioButtonUS4.Location = new System.Drawing.Point(18, 113);
			radioButtonUS4.Name = "radioButtonUS4";
			radioButtonUS4.Size = new System.Drawing.Size(65, 17);
			radioButtonUS4.TabIndex = 3;
			radioButtonUS4.TabStop = true;
			radioButtonUS4.Text = "radious4";
			radioButtonUS4.UseVisualStyleBackColor = true;
			radioButtonUS3.AutoSize = true;
			radioButtonUS3.Location = new System.Drawing.Point(18, 88);
			radioButtonUS3.Name = "radioButtonUS3";
			radioButtonUS3.Size = new System.Drawing.Size(65, 17);
			radioButtonUS3.TabIndex = 2;
			radioButtonUS3.TabStop = true;
			radioButtonUS3.Text = "radious3";
			radioButtonUS3.UseVisualStyleBackColor = true;
			radioButtonUS2.AutoSize = true;
			radioButtonUS2.Location = new System.Drawing.Point(18, 65);
			radioButtonUS2.Name = "radioButtonUS2";
			radioButtonUS2.Size = new System.Drawing.Size(65, 17);
			radioButtonUS2.TabIndex = 1;
			radioButtonUS2.TabStop = true;
			radioButtonUS2.Text = "radious2";
			radioButtonUS2.UseVisualStyleBackColor = true;
			radioButtonUS1.AutoSize = true;
			radioButtonUS1.Location = new System.Drawing.Point(18, 42);
			radioButtonUS1.Name = "radioButtonUS1";
			radioButtonUS1.Size = new System.Drawing.Size(65, 17);
			radioButtonUS1.TabIndex = 0;
			radioButtonUS1.TabStop = true;
			radioButtonUS1.Text = "radious1";
			radioButtonUS1.UseVisualStyleBackColor = true;
			sousEchantillon.AutoSize = true;
			sousEchantillon.Location = new System.Drawing.Point(18, 20);
			sousEchantillon.Name = "sousEchantillon";
			sousEchantillon.Size = new System.Drawing.Size(128, 17);
			sousEchantillon.TabIndex = 6;
			sousEchantillon.Text = "Sous-échantillonnage";
			sousEchantillon.UseVisualStyleBackColor = true;
			sousEchantillon.CheckedChanged += new System.EventHandler(sousEchantillon_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(622, 411);
			base.Controls.Add(groupBoxUnderSampling);
			base.Controls.Add(groupBoxEcran);
			base.Controls.Add(groupBoxCalibre);
			base.Controls.Add(panel1);
			base.Controls.Add(checkBoxXY);
			base.Controls.Add(button2);
			base.Controls.Add(buttonOK);
			base.Controls.Add(listBox1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "FiltreFichier";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			groupBoxCalibre.ResumeLayout(false);
			groupBoxCalibre.PerformLayout();
			groupBoxEcran.ResumeLayout(false);
			groupBoxEcran.PerformLayout();
			groupBoxUnderSampling.ResumeLayout(false);
			groupBoxUnderSampling.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		
		private void buttonOK_Click(object sender, EventArgs e)
		{
			CEST_OK();
		}
		
		private void button2_Click(object sender, EventArgs e)
		{
			ValidSortie = 0;
			Close();
		}
		
		private void radioButtonCalibre1_CheckedChanged(object sender, EventArgs e)
		{
			TypeCalibre = 0;
		}
		
		private void radioButtonCalibre2_CheckedChanged(object sender, EventArgs e)
		{
			TypeCalibre = 1;
		}
		
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			CHANGE_LISTE();
		}
		
		private void checkBoxXY_CheckedChanged(object sender, EventArgs e)
		{
			MOD_XY();
		}
		
		private void radioButtonAncienEcran_CheckedChanged(object sender, EventArgs e)
		{
			NombreEcran = 0;
		}
		
		private void radioButton1ecran_CheckedChanged(object sender, EventArgs e)
		{
			NombreEcran = 2;
		}
		
		private void radioButtonPlusieurEcran_CheckedChanged(object sender, EventArgs e)
		{
			NombreEcran = 1;
		}
		
		private void sousEchantillon_CheckedChanged(object sender, EventArgs e)
		{
			sousEchantillonage();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes the base form dispose even if disposing the component
				// container throws.
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
