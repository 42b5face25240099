namespace mock_up
{
    partial class editing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Example = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_text = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.OnR = new System.Windows.Forms.TextBox();
            this.OnG = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.OnB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.OffB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.OffG = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.OffR = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Apply = new System.Windows.Forms.Button();
            this.Close_btn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.View = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Example
            // 
            this.Example.Location = new System.Drawing.Point(300, 59);
            this.Example.Name = "Example";
            this.Example.Size = new System.Drawing.Size(75, 23);
            this.Example.TabIndex = 0;
            this.Example.Text = "button1";
            this.Example.UseVisualStyleBackColor = true;
            this.Example.Click += new System.EventHandler(this.Example_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(248, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Макет редагуємого елемента:";
            // 
            // btn_text
            // 
            this.btn_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_text.Location = new System.Drawing.Point(252, 133);
            this.btn_text.Name = "btn_text";
            this.btn_text.Size = new System.Drawing.Size(273, 28);
            this.btn_text.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(296, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(179, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Нова назва кнопки";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(321, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "Колір кнопки:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(123, 236);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 24);
            this.label4.TabIndex = 5;
            this.label4.Text = "Стан увімкн.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(506, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "Стан вимкн.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(14, 280);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 24);
            this.label6.TabIndex = 7;
            this.label6.Text = "R:";
            // 
            // OnR
            // 
            this.OnR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OnR.Location = new System.Drawing.Point(48, 276);
            this.OnR.MaxLength = 3;
            this.OnR.Name = "OnR";
            this.OnR.ReadOnly = true;
            this.OnR.Size = new System.Drawing.Size(60, 28);
            this.OnR.TabIndex = 8;
            // 
            // OnG
            // 
            this.OnG.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OnG.Location = new System.Drawing.Point(166, 277);
            this.OnG.MaxLength = 3;
            this.OnG.Name = "OnG";
            this.OnG.ReadOnly = true;
            this.OnG.Size = new System.Drawing.Size(60, 28);
            this.OnG.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(132, 281);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 24);
            this.label7.TabIndex = 9;
            this.label7.Text = "G:";
            // 
            // OnB
            // 
            this.OnB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OnB.Location = new System.Drawing.Point(279, 278);
            this.OnB.MaxLength = 3;
            this.OnB.Name = "OnB";
            this.OnB.ReadOnly = true;
            this.OnB.Size = new System.Drawing.Size(60, 28);
            this.OnB.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(246, 279);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 24);
            this.label8.TabIndex = 11;
            this.label8.Text = "B:";
            // 
            // OffB
            // 
            this.OffB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OffB.Location = new System.Drawing.Point(676, 275);
            this.OffB.MaxLength = 3;
            this.OffB.Name = "OffB";
            this.OffB.ReadOnly = true;
            this.OffB.Size = new System.Drawing.Size(60, 28);
            this.OffB.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(642, 279);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 24);
            this.label9.TabIndex = 17;
            this.label9.Text = "B:";
            // 
            // OffG
            // 
            this.OffG.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OffG.Location = new System.Drawing.Point(565, 277);
            this.OffG.MaxLength = 3;
            this.OffG.Name = "OffG";
            this.OffG.ReadOnly = true;
            this.OffG.Size = new System.Drawing.Size(60, 28);
            this.OffG.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(531, 281);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 24);
            this.label10.TabIndex = 15;
            this.label10.Text = "G:";
            // 
            // OffR
            // 
            this.OffR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OffR.Location = new System.Drawing.Point(452, 277);
            this.OffR.MaxLength = 3;
            this.OffR.Name = "OffR";
            this.OffR.ReadOnly = true;
            this.OffR.Size = new System.Drawing.Size(60, 28);
            this.OffR.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(418, 281);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 24);
            this.label11.TabIndex = 13;
            this.label11.Text = "R:";
            // 
            // Apply
            // 
            this.Apply.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Apply.Location = new System.Drawing.Point(325, 451);
            this.Apply.Name = "Apply";
            this.Apply.Size = new System.Drawing.Size(139, 62);
            this.Apply.TabIndex = 20;
            this.Apply.Text = "Застосувати зміни";
            this.Apply.UseVisualStyleBackColor = true;
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // Close_btn
            // 
            this.Close_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Close_btn.Location = new System.Drawing.Point(484, 451);
            this.Close_btn.Name = "Close_btn";
            this.Close_btn.Size = new System.Drawing.Size(139, 62);
            this.Close_btn.TabIndex = 21;
            this.Close_btn.Text = "Закрити без збереження змын";
            this.Close_btn.UseVisualStyleBackColor = true;
            this.Close_btn.Click += new System.EventHandler(this.Close_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(109, 323);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(164, 49);
            this.button1.TabIndex = 22;
            this.button1.Text = "Выбрать цвет";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button2.Location = new System.Drawing.Point(505, 323);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(164, 49);
            this.button2.TabIndex = 23;
            this.button2.Text = "Выбрать цвет";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // View
            // 
            this.View.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.View.Location = new System.Drawing.Point(163, 451);
            this.View.Name = "View";
            this.View.Size = new System.Drawing.Size(139, 62);
            this.View.TabIndex = 42;
            this.View.Text = "Перегянути";
            this.View.UseVisualStyleBackColor = true;
            this.View.Click += new System.EventHandler(this.View_Click);
            // 
            // editing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 557);
            this.Controls.Add(this.View);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Close_btn);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.OffB);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.OffG);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.OffR);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.OnB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.OnG);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.OnR);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_text);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Example);
            this.KeyPreview = true;
            this.Name = "editing";
            this.Text = "Вікно перейменування клавіш та вибору кольору клавіші";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.editing_FormClosing);
            this.Load += new System.EventHandler(this.editing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editing_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button Example;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox btn_text;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox OnR;
        public System.Windows.Forms.TextBox OnG;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox OnB;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox OffB;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox OffG;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox OffR;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button Apply;
        private System.Windows.Forms.Button Close_btn;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button View;
    }
}
