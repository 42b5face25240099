/*
 * Drives a panel of switch buttons and mirrors their on/off state to a device over a serial port
 * as a 32-byte frame. Button captions and colours come from parameters.txt, which
 * download_saved_data re-reads at the start of most handlers into element_param, column_param,
 * row_param and additional_param. A click flips a button's caption and colour, sets or clears bits
 * in the shared data frame, sends it and sets allow to 0. Further switching is refused until the
 * device's acknowledgement in serialPort1_DataReceived sets allow back to 1. While no reply
 * arrives, timer1, timer2 and timer3 resend the frame and then close the port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.IO;

namespace mock_up
{
    public partial class Form1 : Form

    {
        public static Form1 SelfRef { get; set; }
        /// <summary>
        /// Write-only: assigning an index puts the already constructed bt[value] on panel1 and
        /// shows a confirmation box; it does not create the button.
        /// </summary>
        public int adding_bt
        {
            set
            {
                panel1.Controls.Add(bt[value]);
                MessageBox.Show(@"Добавлен элемент ");
            }
        }

        public string nameList;
        /// <summary>
        /// The string "0" means no port has been chosen; connectToolStripMenuItem_Click refuses to
        /// open a port while it holds this value.
        /// </summary>
        public string selectedPort = "0";
        /// <summary>
        /// Element buttons are addressed by their 1-based index 1..240, so slot 0 stays empty. The
        /// index is also the button's Tag and its bit position in the frame.
        /// </summary>
        public System.Windows.Forms.Button[] bt = new System.Windows.Forms.Button[241];
        /// <summary>
        /// Countdown cursor for the next element index to construct. It starts at 240 and is left
        /// by create_column at the lowest index created minus one, so numb + 1 is the bottom of the
        /// range that turn_ON_ALL and turn_OFF_ALL walk.
        /// </summary>
        public int numb = 240;
        public Button item_two;
        public int num;
        public string num1;
        public Button item_tree;
        public int numb_column_from;
        public int numb_column_to;
        public int num_column;  //при срабатывании клавиши смотрим номер в тэгах
        public string num1_column; //переводим номер тэга из инта в стринг
        public Button item_four;
        public int hiden;
        public int num_row; //здесь присваевается порядковый номер кнопки в которой находится элемент управления и данный параметр используется для получения индекса кнопки в массиве строк и
        //вычистления элементов управления которые в нее входят
        public string num1_row; //это просто перевод из инта в стринг
        /// <summary>
        /// Set on right mouse-down by mouse_left; the edit and delete handlers act on whatever
        /// button it last held.
        /// </summary>
        public Button item_five;    //итемфайв это фунуально кнопка при нажатии на которую было произведено правую кнопку мыши
        public int num_all; //приходит с тэгов
        public string num1_all; 
        public ContextMenu item_all;
        public ContextMenu delete;
        public int a;
        public int data_send;
        public string data_check;
        public int but_bite;
        public int but_byte;
        public System.Windows.Forms.Button[] bt_column = new System.Windows.Forms.Button[10];
        /// <summary>
        /// Used first as the loop counter while column headers are built, then left by
        /// create_column at the last extra column made (9, or 8 when column 9 is empty).
        /// turn_ON_ALL and turn_OFF_ALL use it as the upper bound for bt_column.
        /// </summary>
        public int numb_column = 1;
        public string but_text = "";
        public double value_byte;
        public double value_bite;
        public double comparison;
        public int Control_Summ;
        /// <summary>
        /// Outgoing frame. Byte 0 holds the device address, bytes 1..30 hold one bit per element,
        /// and byte 31 holds the checksum. It is kept between sends, so each frame carries the
        /// accumulated state of every switch, not just the last change.
        /// </summary>
        public byte[] data = new byte[32];
        /// <summary>
        /// Row buttons use indices 1..40, matching the 40 rows of the main grid; slot 0 is unused.
        /// </summary>
        public System.Windows.Forms.Button[] bt_row = new System.Windows.Forms.Button[41];
        public int numb_row = 1;
        public string but_current_text = "";
        /// <summary>
        /// 1 shows each outgoing frame in a message box after it is sent; it is toggled by the
        /// debug menu item.
        /// </summary>
        public int Show_Out = 0;
        /// <summary>
        /// 1 makes serialPort1_DataReceived show the incoming line as text and set allow to 1,
        /// instead of parsing the two-byte reply.
        /// </summary>
        public int Show_in = 0;
        public byte[] receive_data = new byte[100];
        public int receive_data_count=0;
        /// <summary>
        /// Written to data[0] of every frame, and compared with the first byte of every reply.
        /// </summary>
        public byte mock_up_addr = 0x56;
        /// <summary>
        /// Handshake flag. It is set to 0 by each send and set to 1 only by a 0x4F reply, or by the
        /// text debug path. Every click handler that switches elements requires it to be 1.
        /// </summary>
        public int allow = 0;
        public int SN = 1;
        /// <summary>
        /// Length of the extra column 9. download_saved_data counts it as the run of State=1 lines
        /// starting at element 13 and going downwards.
        /// </summary>
        public int count_with_saste_zero = 0;
        public int timer = 0;
        /// <summary>
        /// Number of elements in extra columns 6, 7, 8 and 9; create_column and
        /// turn_on_off_Column_plus look them up at num - 6. The last slot is recounted from the
        /// file by download_saved_data.
        /// </summary>
        public int[] numb_column_element = new int[4];
        /// <summary>
        /// Vertical offset added to the grid and its headers, which leaves a 35-pixel strip at the
        /// top for turnOnAll and controlMatrix.
        /// </summary>
        public int y_moving = 35;
        /// <summary>
        /// One row per element index minus one. Column 0 holds the caption, 1..3 the off colour as
        /// RGB, 4..6 the on colour as RGB, and 7 the State character. column_param, row_param and
        /// additional_param use the same layout.
        /// </summary>
        public string[,] element_param = new string[240, 8];
        public string[,] column_param = new string[10, 8];
        public string[,] row_param = new string[40, 8];
        public string[,] additional_param = new string[2, 8];
        public string item_five_str;
        /// <summary>
        /// Relative path, so the file is resolved against the process's current directory.
        /// </summary>
        public string path = "parameters.txt";
        public string tag_for_change;
        public int add;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the port menu, loads parameters, and then builds every button. The main grid comes
        /// first, then the five column headers, then the 40 row headers, then the four extra
        /// columns. The build order matters: the grid loop leaves numb at 40, and the create_column
        /// calls count down from that value.
        /// </summary>
        public void Form1_Load(object sender, EventArgs e)
        {
            //код отвечающий за отображение коммуникационного порта ПИ с формы
            string[] ports = SerialPort.GetPortNames();
            int portsCount = ports.Length;
            // A single available port is preselected. With several ports the user must pick one,
            // otherwise selectedPort stays "0".
            if (portsCount == 1)
            {
                selectedPort = ports[0];
                connectToolStripMenuItem.Text = "Під'єднатись до " + selectedPort;
                selectCOMPortToolStripMenuItem.Text = "Вибраний: " + ports[0];
            }
            // Each detected port becomes a menu entry whose click goes to comPortMenuItem_Click,
            // which reads the port name back from the item text.
            for (int i = 0; i < portsCount; i++)
            {
                //Прописываем обработчик на открытие поля селекта
                ToolStripItem item = selectCOMPortToolStripMenuItem.DropDownItems.Add(ports[i]);
                item.Click += new EventHandler(comPortMenuItem_Click);
            }

            // The parameter arrays must be filled before the buttons below read colours and
            // captions from them. A missing file, or one with fewer lines than expected, throws
            // here.
            download_saved_data();

            // Buttons start in the off state: their captions end in " вимкн." and they use the off
            // RGB. The click handlers compare against exactly this caption text to decide which
            // way to toggle.
            turnOnAll.BackColor = Color.FromArgb(Convert.ToInt32(additional_param[0, 1]), Convert.ToInt32(additional_param[0, 2]), Convert.ToInt32(additional_param[0, 3]));
            turnOnAll.Text = additional_param[0, 0] + " вимкн.";
            turnOnAll.Size = new System.Drawing.Size(140, 35);
            turnOnAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);
            // Names 290 and 291 continue the numbering used for element (1..240), column
            // (241..249) and row (250..289) buttons.
            turnOnAll.Name = 290.ToString();

            controlMatrix.BackColor = Color.FromArgb(Convert.ToInt32(additional_param[1, 1]), Convert.ToInt32(additional_param[1, 2]), Convert.ToInt32(additional_param[1, 3]));
            controlMatrix.Text = additional_param[1, 0] + " вимкн.";
            controlMatrix.Size = new System.Drawing.Size(700, 35);
            controlMatrix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);
            controlMatrix.Name = 291.ToString();



            // Builds five columns of 40 elements, assigning indices from 240 downwards. Column j,
            // row i gets index 240 - 40j - i, so column 0 holds 240..201 and column 4 holds
            // 80..41; after the loops numb is 40.
            for (int j = 0; j < 5; j++)
            {
                for (int i = 0; i < 40; i++)
                {
                    // The name counts up while the index counts down: index 240 gets name "1" and
                    // index 41 gets name "200".
                    SN = 241 - numb;


                    bt[numb] = new System.Windows.Forms.Button();
                    // x is 145 + 140j, to the right of the 140-wide row headers at x=5. y is 35 +
                    // 25i + 35, below the 30-high column headers.
                    bt[numb].Location = new Point(145 + 140 * j, 35 + 25 * i + y_moving);
                    bt[numb].Size = new System.Drawing.Size(140, 25);
                    bt[numb].BackColor = Color.FromArgb(Convert.ToInt32(element_param[numb - 1, 1]), Convert.ToInt32(element_param[numb - 1, 2]), Convert.ToInt32(element_param[numb - 1, 3]));
                    bt[numb].Tag = numb;
                    bt[numb].Name = Convert.ToString(SN);
                    bt[numb].Text = element_param[numb - 1, 0] + " вимкн.";
                    bt[numb].Click += new System.EventHandler(identy);
                    bt[numb].MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);

                    panel1.Controls.Add(bt[numb]);

                    numb--;

                }
            }
           
            // Column headers 1..5 sit above the five grid columns and get Tags 1..5 and names
            // "241".."245". The loop leaves numb_column at 6.
            for (int j = 0; j < 5; j++)
            {
                SN = 240 + numb_column;
                    bt_column[numb_column] = new System.Windows.Forms.Button();
                    bt_column[numb_column].Location = new Point(145 + 140 * j, 5 + y_moving);
                    bt_column[numb_column].Size = new System.Drawing.Size(140, 30);
                    bt_column[numb_column].BackColor = Color.FromArgb(Convert.ToInt32(column_param[numb_column - 1, 1]), Convert.ToInt32(column_param[numb_column - 1, 2]), Convert.ToInt32(column_param[numb_column - 1, 3]));
                    bt_column[numb_column].Tag = numb_column;
                    bt_column[numb_column].Name = Convert.ToString(SN);
                    bt_column[numb_column].Text = column_param[numb_column - 1, 0] + " вимкн.";
                    bt_column[numb_column].Click += new System.EventHandler(identy_column);
                    bt_column[numb_column].MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);

                    panel1.Controls.Add(bt_column[numb_column]);

                
                numb_column++;
            }
            
            // Row headers 1..40 are placed at x=5, one per grid row, with names "250".."289".
            for (int i = 0; i <= 39; i++)
            {
                SN = 249 + numb_row;

                bt_row[numb_row] = new System.Windows.Forms.Button();
                bt_row[numb_row].Location = new Point(5, 35 + 25 * i + y_moving);
                bt_row[numb_row].Size = new System.Drawing.Size(140, 25);
                bt_row[numb_row].BackColor = Color.FromArgb(Convert.ToInt32(row_param[numb_row - 1, 1]), Convert.ToInt32(row_param[numb_row - 1, 2]), Convert.ToInt32(row_param[numb_row - 1, 3]));
                bt_row[numb_row].Tag = numb_row;
                bt_row[numb_row].Name = Convert.ToString(SN);
                bt_row[numb_row].Text = row_param[numb_row - 1, 0] + " вимкн.";
                bt_row[numb_row].Click += new System.EventHandler(identy_row);
                bt_row[numb_row].MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);

                panel1.Controls.Add(bt_row[numb_row]);

                
                numb_row++;
            }
            // Fixed lengths of extra columns 6, 7 and 8. Column 9's length,
            // numb_column_element[3], was already set from the file by download_saved_data.
            numb_column_element[0] = 9;
            numb_column_element[1] = 13;
            numb_column_element[2] = 5;
            // Each call consumes numb_column_element[num - 6] indices, counting down from numb.
            // Column 6 takes 40..32, column 7 takes 31..19, column 8 takes 18..14, and column 9
            // takes 13 downwards, one index per element whose State is 1.
            create_column(6, 360, 1050 + y_moving);
            create_column(7, 360, 1350);
            create_column(8, 360, 1715);
            create_column(9, 360, 1880);
            // Thirteen is the full size of column 9 (indices 1..13), so adding is disabled once it
            // is full.
            if (numb_column_element[3] == 13)
            {
                addToolStripMenuItem.Enabled = false;
            }
               
        }
        /// <summary>
        /// Runs on every mouse-down of any managed button, but acts only on the right button. It
        /// records the button in item_five and its Tag in num_all, and chooses which context menu
        /// the button carries.
        /// </summary>
        private void mouse_left(object sender, MouseEventArgs e)
        {
            download_saved_data();
            if (e.Button == MouseButtons.Right)
            {
                item_five = (Button)sender;
                num_all = Convert.ToInt32(item_five.Tag);
                // Element names are 241 - index, so this matches index 14 - count_with_saste_zero.
                // With three elements in column 9 (indices 13, 12, 11), index 11, the last one
                // added, is the only button that also gets the delete entry.
                if (Convert.ToInt32(item_five.Name) == 227 + count_with_saste_zero)
                {
                    item_five.ContextMenuStrip = contextMenuStrip2;
                }
                else
                {
                    item_five.ContextMenuStrip = contextMenuStrip1;
                }
                item_five = (Button)sender;
            }
        }

        /// <summary>
        /// Opens the editor on a copy of the right-clicked button's look. The button itself is
        /// passed as item_five_edditing, so the editor can reach it. Editing is blocked while the
        /// port is open.
        /// </summary>
        private void змінитиToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            if (!serialPort1.IsOpen)
            {
                editing form2 = new editing();
                form2.Example.Text = item_five.Text;
                form2.Example.BackColor = item_five.BackColor;
                form2.Example.Size = item_five.Size;
                form2.Example.Tag = item_five.Tag;
                form2.Example.Name = item_five.Name;
                //контрол элвент что бы взять все параметры и передать их в редактирование а так же только визуально для просмотра чтения
                form2.item_five_edditing = item_five;
                form2.Show();
            }
            else
                MessageBox.Show("Не можна редагувати елементи керування в режимі з'єднання з макетом");
        }
        /// <summary>
        /// Same as the edit entry of the single-item menu; this one belongs to the menu that also
        /// offers delete.
        /// </summary>
        private void редагуватиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                editing form2 = new editing();
                form2.Example.Text = item_five.Text;
                form2.Example.BackColor = item_five.BackColor;
                form2.Example.Size = item_five.Size;
                form2.Example.Tag = item_five.Tag;
                form2.Example.Name = item_five.Name;
                form2.item_five_edditing = item_five;
                form2.Show();
            }
            else
                MessageBox.Show("Не можна редагувати елементи керування в режимі з'єднання з макетом");
        }
        /// <summary>
        /// Removes the right-clicked element and rewrites the whole parameter file so that it and
        /// every lower index are marked State=0. Column, row and additional lines are written back
        /// unchanged. The file is then reloaded, which recounts column 9.
        /// </summary>
        private void видалитиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                download_saved_data();
                // Index 13 is the only element left in column 9 when it is deleted, so the
                // now-empty column's header is removed as well.
                if (Convert.ToInt32(item_five.Tag) == 13)
                {
                    panel1.Controls.Remove(bt_column[9]);
                }
                panel1.Controls.Remove(item_five);

                //file writing
                System.IO.StreamWriter file_to_write = new System.IO.StreamWriter(path);
                for (int i = 0; i <= 239; i++)
                {
                    // Line i describes element 240 - i. Indices at or below the deleted Tag get
                    // State=0 and all others get State=1. For example, deleting index 11 writes 0
                    // for 11..1, which shortens column 9 to 13 and 12 on the next load.
                    if (240 - i <= Convert.ToInt32(item_five.Tag))
                    {
                        file_to_write.WriteLine("Number=" + (240 - i).ToString() + " Text=" + element_param[239 - i, 0] + " OffR=" + element_param[239 - i, 1]
                                                + " OffG=" + element_param[239 - i, 2] + " OffB=" + element_param[239 - i, 3]
                                                + " OnR=" + element_param[239 - i, 4] + " OnG=" + element_param[239 - i, 5]
                                                + " OnB=" + element_param[239 - i, 6] + " State=" + 0.ToString()
                                                + " Name=" + (i + 1).ToString());
                    }
                    else
                    {
                        file_to_write.WriteLine("Number=" + (240 - i).ToString() + " Text=" + element_param[239 - i, 0] + " OffR=" + element_param[239 - i, 1]
                                            + " OffG=" + element_param[239 - i, 2] + " OffB=" + element_param[239 - i, 3]
                                            + " OnR=" + element_param[239 - i, 4] + " OnG=" + element_param[239 - i, 5]
                                            + " OnB=" + element_param[239 - i, 6] + " State=" + 1.ToString()
                                            + " Name=" + (i + 1).ToString());
                    }

                }
                // Continues the name numbering after the 240 element lines: 241..249 for columns,
                // 250..289 for rows, 290..291 for the extra buttons. The same line order is what
                // download_saved_data expects.
                SN = 240;
                for (int i = 1; i <= 9; i++)
                {
                    SN++;
                    file_to_write.WriteLine("Number=" + i.ToString() + " Text=" + column_param[i - 1, 0] + " OffR=" + column_param[i - 1, 1]
                                            + " OffG=" + column_param[i - 1, 2] + " OffB=" + column_param[i - 1, 3]
                                            + " OnR=" + column_param[i - 1, 4] + " OnG=" + column_param[i - 1, 5]
                                            + " OnB=" + column_param[i - 1, 6] + " State=" + column_param[i - 1, 7]
                                            + " Name=" + SN.ToString());
                }
                for (int i = 1; i <= 40; i++)
                {
                    SN++;
                    file_to_write.WriteLine("Number=" + i.ToString() + " Text=" + row_param[i - 1, 0] + " OffR=" + row_param[i - 1, 1]
                                            + " OffG=" + row_param[i - 1, 2] + " OffB=" + row_param[i - 1, 3]
                                            + " OnR=" + row_param[i - 1, 4] + " OnG=" + row_param[i - 1, 5]
                                            + " OnB=" + row_param[i - 1, 6] + " State=" + row_param[i - 1, 7]
                                            + " Name=" + SN.ToString());
                }
                for (int i = 0; i <= 1; i++)
                {
                    SN++;
                    file_to_write.WriteLine("Number=" + (i + 1).ToString() + " Text=" + additional_param[i, 0] + " OffR=" + additional_param[i, 1]
                                            + " OffG=" + additional_param[i, 2] + " OffB=" + additional_param[i, 3]
                                            + " OnR=" + additional_param[i, 4] + " OnG=" + additional_param[i, 5]
                                            + " OnB=" + additional_param[i, 6] + " State=" + additional_param[i, 7]
                                            + " Name=" + SN.ToString());
                }
                // The writer must be closed before download_saved_data opens the same file for
                // reading.
                file_to_write.Close();
                download_saved_data();
                addToolStripMenuItem.Enabled = true;
            }
            else
                MessageBox.Show("Не можна редагувати елементи керування в режимі з'єднання з макетом");
        }
        
        /// <summary>
        /// Shows the add dialog modally, then rebuilds column 9. remove_column takes the old
        /// buttons off the panel and create_column constructs them again from index 13 downwards.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {
                Adding form4 = new Adding();
                // Free slots left in column 9, for example 13 - 3 = 10 when three elements are
                // present.
                form4.numb_adding = 13 - count_with_saste_zero;
                form4.ShowDialog();
                add = form4.add;
                // create_column counts down from numb, so it must point at 13, the top index of
                // column 9.
                numb = 13;
                numb_column_element[3] = numb_column_element[3] + 1;
                remove_column();
                // create_column re-reads the file first. The column length it uses therefore comes
                // from the file's State values, replacing the increment made above.
                create_column(9, 360, 1880);
                if (numb_column_element[3] == 13)
                {
                    addToolStripMenuItem.Enabled = false;
                }
            }
            else
                MessageBox.Show("Не можна редагувати елементи керування в режимі з'єднання з макетом");

        }

        /// <summary>
        /// Row header click: switches the five grid elements in that row, one per main column, in
        /// the UI and in the frame. The caption shows the current state, so its text decides the
        /// direction.
        /// </summary>
        private void identy_row(object sender, EventArgs e)
        {
            download_saved_data();
            item_four = (Button)sender;
            
            num_row = Convert.ToInt32(item_four.Tag);
            num1_row = Convert.ToString(num_row);
            if (serialPort1.IsOpen && allow == 1)
            {
                // If the caption matches neither the on nor the off form, for example after the
                // stored name has changed, no branch runs and nothing is sent.
                if ((row_param[num_row - 1, 0] + " вимкн.").Equals(item_four.Text))
                {

                    but_text = row_param[num_row- 1, 0] + " Увімкн.";
                    item_four.Text = but_text;
                    item_four.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(row_param[num_row - 1, 4]), Convert.ToInt32(row_param[num_row - 1, 5]), Convert.ToInt32(row_param[num_row - 1, 6]));
                    // Only the five buttons are recoloured here. Send_Data_Row then sets the same
                    // five bits and transmits a single frame.
                    turn_on_off_Row(num_row, 1);
                    Send_Data_Row(num_row, 1);
                }
                else if (((item_four.Text).Equals(row_param[num_row - 1, 0] + " Увімкн.")))
                {
                    but_text = row_param[num_row - 1, 0] + " вимкн.";
                    item_four.Text = but_text;
                    item_four.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(row_param[num_row - 1, 1]), Convert.ToInt32(row_param[num_row - 1, 2]), Convert.ToInt32(row_param[num_row - 1, 3]));
                    turn_on_off_Row(num_row, 0);
                    Send_Data_Row(num_row, 0);
                }

            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані ще не підтвердженні контроллером");
        }

        /// <summary>
        /// Column header click. Columns 1..5 cover 40 consecutive grid indices. Columns 6..9 are
        /// handled by turn_on_off_Column_plus using the lengths in numb_column_element.
        /// </summary>
        private void identy_column(object sender, EventArgs e)
        {

            download_saved_data();
            if (serialPort1.IsOpen && allow == 1)
            {

                item_tree = (Button)sender;
                num_column = Convert.ToInt32(item_tree.Tag); //заполнение переменной номером кнопки для передачи в switch
                num1_column = Convert.ToString(num_column);
                if ((column_param[num_column - 1, 0] + " вимкн.").Equals(item_tree.Text))
                {
                    but_text = column_param[num_column - 1, 0] + " Увімкн.";
                    item_tree.Text = but_text;
                    item_tree.BackColor = Color.FromArgb(Convert.ToInt32(column_param[num_column - 1, 4]), Convert.ToInt32(column_param[num_column - 1, 5]), Convert.ToInt32(column_param[num_column - 1, 6]));

                    if (num_column <= 5) {

                        // Column k covers 240 - 40(k-1) down to 241 - 40k; for column 2 that is
                        // 200 down to 161.
                        numb_column_from = 240 - 40 * (num_column - 1);
                        numb_column_to = 240 - (40 * num_column - 1);
                        for (int i = numb_column_from; i >= numb_column_to; i--)
                        {
                            bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 4]), Convert.ToInt32(element_param[i - 1, 5]), Convert.ToInt32(element_param[i - 1, 6]));
                            bt[i].Text = element_param[i - 1, 0] + " Увімкн.";
                        }
                        Send_Data_Column(numb_column_from, numb_column_to, 1);

                    }
                    else if (num_column >= 5 && num_column <= 9)
                    {
                        // num_column is 6..9 here, since 5 was caught by the first test.
                        turn_on_off_Column_plus(num_column, 1);     //функция включения всех кпп в скрытой колонке.
                    }
                }
                else if ((item_tree.Text).Equals(column_param[num_column - 1, 0] + " Увімкн."))
                {
                    but_text = column_param[num_column - 1, 0] + " вимкн.";
                    item_tree.Text = but_text;
                    item_tree.BackColor = Color.FromArgb(Convert.ToInt32(column_param[num_column - 1, 1]), Convert.ToInt32(column_param[num_column - 1, 2]), Convert.ToInt32(column_param[num_column - 1, 3]));
                    if (num_column <= 5)
                    {
                        numb_column_from = 240 - 40 * (num_column - 1);
                        numb_column_to = 240 - (40 * num_column - 1);
                        for (int i = numb_column_from; i >= numb_column_to; i--)
                        {
                            bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 1]), Convert.ToInt32(element_param[i - 1, 2]), Convert.ToInt32(element_param[i - 1, 3]));
                            bt[i].Text = element_param[i - 1, 0] + " вимкн.";
                        }
                        Send_Data_Column(numb_column_from, numb_column_to, 0);
                    }
                    else if (num_column >= 5 && num_column <= 11)
                    {
                        turn_on_off_Column_plus(num_column, 0);     //функция выключения всех кпп в скрытой колонке.
                    }
                }

            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані не підтвердженні контроллером");
        }

        /// <summary>
        /// Element click: toggles one element, maps its index to a byte and bit with get_adress,
        /// and sends the updated frame. The caption decides the direction, as with row and column
        /// headers.
        /// </summary>
        private void identy(object sender, EventArgs e) //отправка данных по сигналу при нажатии кнопки.
        {
            download_saved_data();
            item_two = (Button)sender;
            num = Convert.ToInt32(item_two.Tag); //заполнение переменной номером кнопки для передачи в switch
            num1 = Convert.ToString(num);
            if (serialPort1.IsOpen && allow == 1)
            {
                if (((element_param[num - 1, 0] + " вимкн.")).Equals(item_two.Text))
                {
                    but_text = element_param[num - 1, 0] + " Увімкн.";
                    item_two.Text = but_text;
                    item_two.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(element_param[num - 1, 4]), Convert.ToInt32(element_param[num - 1, 5]), Convert.ToInt32(element_param[num - 1, 6]));
                    // get_adress leaves its results in but_byte and but_bite, which Send_Data
                    // reads straight away.
                    get_adress(num);
                    Send_Data(but_byte, but_bite, 1);
                }
                else if (((item_two.Text).Equals(element_param[num - 1, 0] + " Увімкн.")))
                {
                    but_text = element_param[num - 1, 0] + " вимкн.";
                    item_two.Text = but_text;
                    item_two.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(element_param[num - 1, 1]), Convert.ToInt32(element_param[num - 1, 2]), Convert.ToInt32(element_param[num - 1, 3]));
                    get_adress(num);
                    Send_Data(but_byte, but_bite, 0);
                }

            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані ще не підтвердженні контроллером");
        }

        /// <summary>
        /// Toggles every element. The UI is updated by turn_ON_ALL or turn_OFF_ALL, and every
        /// payload byte is set to 0xFF or 0x00 in one frame.
        /// </summary>
        private void turnOnAll_Click(object sender, EventArgs e)
        {

            download_saved_data();
            if (serialPort1.IsOpen && allow == 1)
            {
                if (((additional_param[0, 0] + " вимкн.")).Equals(turnOnAll.Text))
                {
                    but_text = additional_param[0, 0] + " Увімкн.";
                    turnOnAll.Text = but_text;
                    turnOnAll.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(additional_param[0, 4]), Convert.ToInt32(additional_param[0, 5]), Convert.ToInt32(additional_param[0, 6]));
                    turn_ON_ALL();
                    all_Send_Data_Same(255); // 0xFF
                }
                else if ((additional_param[0, 0] + " Увімкн.").Equals(turnOnAll.Text))
                {
                    but_text = additional_param[0, 0] + " вимкн.";
                    turnOnAll.Text = but_text;
                    turnOnAll.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(additional_param[0, 1]), Convert.ToInt32(additional_param[0, 2]), Convert.ToInt32(additional_param[0, 3]));
                    turn_OFF_ALL();
                    all_Send_Data_Same(0);

                }

            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані ще не підтвердженні контроллером");
        }

        /// <summary>
        /// Switches the whole main grid (indices 41..240), its five column headers and all 40 row
        /// headers together. The extra columns are left alone.
        /// </summary>
        private void controlMatrix_Click(object sender, EventArgs e)
        {
            download_saved_data();
            if (serialPort1.IsOpen && allow == 1)
            {

                if (((additional_param[1, 0] + " вимкн.")).Equals(controlMatrix.Text))
                {
                    but_text = additional_param[1, 0] + " Увімкн.";
                    controlMatrix.Text = but_text;
                    controlMatrix.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(additional_param[1, 4]), Convert.ToInt32(additional_param[1, 5]), Convert.ToInt32(additional_param[1, 6]));
                    // Indices 41..240 fill frame bytes 6..30 exactly: 41 maps to byte 6 bit 7, and
                    // 240 maps to byte 30 bit 0.
                    Send_Data_Column(240, 41, 1);
                    download_saved_data();
                    for (int i = 41; i <= 240; i++)
                    {
                        bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 4]), Convert.ToInt32(element_param[i - 1, 5]), Convert.ToInt32(element_param[i - 1, 6]));
                        bt[i].Text = element_param[i - 1, 0] + " Увімкн.";
                    }
                    for (int i = 1; i <= 5; i++)
                    {
                        bt_column[i].BackColor = Color.FromArgb(Convert.ToInt32(column_param[i - 1, 4]), Convert.ToInt32(column_param[i - 1, 5]), Convert.ToInt32(column_param[i - 1, 6]));
                        bt_column[i].Text = column_param[i - 1, 0] + " Увімкн.";
                    }
                    for (int i = 1; i <= 40; i++)
                    {
                        bt_row[i].BackColor = Color.FromArgb(Convert.ToInt32(row_param[i - 1, 4]), Convert.ToInt32(row_param[i - 1, 5]), Convert.ToInt32(row_param[i - 1, 6]));
                        bt_row[i].Text = row_param[i - 1, 0] + " Увімкн.";
                    }

                }
                else if ((additional_param[1, 0] + " Увімкн.").Equals(controlMatrix.Text))
                {
                    but_text = additional_param[1, 0] + " вимкн.";
                    controlMatrix.Text = but_text;
                    controlMatrix.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(additional_param[1, 1]), Convert.ToInt32(additional_param[1, 2]), Convert.ToInt32(additional_param[1, 3]));
                    Send_Data_Column(240, 41, 0);
                    for (int i = 41; i <= 240; i++)   
                    {
                        bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 1]), Convert.ToInt32(element_param[i - 1, 2]), Convert.ToInt32(element_param[i - 1, 3]));
                        bt[i].Text = element_param[i - 1, 0] + " вимкн.";
                    }
                    // This upper bound is numb_column, so the off direction also resets the extra
                    // column headers, while the on direction above stops at 5.
                    for (int i = 1; i <= numb_column; i++)
                    {
                        bt_column[i].BackColor = Color.FromArgb(Convert.ToInt32(column_param[i - 1, 1]), Convert.ToInt32(column_param[i - 1, 2]), Convert.ToInt32(column_param[i - 1, 3]));
                        bt_column[i].Text = column_param[i - 1, 0] + " вимкн.";
                    }
                    for (int i = 1; i <= 40; i++)
                    {
                        bt_row[i].BackColor = Color.FromArgb(Convert.ToInt32(row_param[i - 1, 1]), Convert.ToInt32(row_param[i - 1, 2]), Convert.ToInt32(row_param[i - 1, 3]));
                        bt_row[i].Text = row_param[i - 1, 0] + " вимкн.";
                    }
                }
            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані ще не підтвердженні контроллером");
        }



        /// <summary>
        /// Selects the port named by the clicked menu item. An open connection to a different port
        /// is closed first, so the next connect opens the new one.
        /// </summary>
        private void comPortMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this.selectedPort = item.Text;
            if (serialPort1.IsOpen && (selectedPort != serialPort1.PortName))
            {
                MessageBox.Show("Порт " + serialPort1.PortName + " відключено");
                connectToolStripMenuItem.Text = "Підключитися";
                serialPort1.Close();
            }
            connectToolStripMenuItem.Text = "Підключитися до " + selectedPort;
            selectCOMPortToolStripMenuItem.Text = "Вибраний: " + item.Text;

        }

        /// <summary>
        /// Toggles the connection. On both connect and disconnect an all-zero frame is sent and the
        /// UI is reset to off, so device and screen start from the same state.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                connectToolStripMenuItem.Text = "Підключитися до " + selectedPort;
                MessageBox.Show("Порт " + serialPort1.PortName + " відключено");
                // Sent before Close so the device receives the all-off frame while the port is
                // still open.
                all_Send_Data_Same(0);
                turn_OFF_ALL();
                serialPort1.Close(); // закрываем порт
                timer1.Stop();
                timer1.Enabled = false;
            }
            else if (!serialPort1.IsOpen && selectedPort != "0") // если порт не выбран, то выводим сообщение на экран
            {
                // Open throws for an unknown or busy port; the catch shows the message and leaves
                // the port closed.
                try
                {
                    serialPort1.PortName = selectedPort; // устанавливаем выбранный порт
                    serialPort1.Open(); // открываем порт
                    all_Send_Data_Same(0);
                    turn_OFF_ALL();
                    connectToolStripMenuItem.Text = "Відключитися від " + selectedPort;
                    MessageBox.Show("Підключено до " + serialPort1.PortName);
                }
                catch (Exception fail) // при любых ошибках выводим сообщение об них
                {
                    MessageBox.Show(fail.Message, "Message:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("Порт не обрано!");
            }
        }

        /// <summary>
        /// Menu equivalent of switching everything on. It does not change the turnOnAll button's
        /// caption.
        /// </summary>
        private void turnOnALLToolStripMenuItem_Click(object sender, EventArgs e) //кнопка увімкнути всі
        {
            if (serialPort1.IsOpen && allow == 1)
            {

                turn_ON_ALL();
                all_Send_Data_Same(0xFF);
            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані не підтвердженні контроллером");
        }

        private void turnOffALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && allow == 1)
            {
                turn_OFF_ALL();
                all_Send_Data_Same(0);
            }
            else if (!serialPort1.IsOpen)
                MessageBox.Show(@"Пристрій не підключено");
            else if (allow != 1)
                MessageBox.Show(@"Дані не підтвердженні контроллером");
        }

        /// <summary>
        /// Rebuilds the port list each time the settings menu is clicked, so ports attached after
        /// start-up appear. A single port is preselected only while disconnected.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //код отвечающий за отображение коммуникационного порта ПИ С ФОРМЫ
            string[] ports = SerialPort.GetPortNames();
            int portsCount = ports.Length;
            // Without clearing, each click would append the ports again.
            selectCOMPortToolStripMenuItem.DropDownItems.Clear();
            if (!serialPort1.IsOpen && portsCount == 1)
            {
                selectedPort = ports[0];
                connectToolStripMenuItem.Text = "Підключитись до " + selectedPort;
                selectCOMPortToolStripMenuItem.Text = "Обрано: " + ports[0];
            }
            for (int i = 0; i < portsCount; i++)
            {

                //Прописываем обработчик на открытие поля селекта
                ToolStripItem item = selectCOMPortToolStripMenuItem.DropDownItems.Add(ports[i]);
                item.Click += new EventHandler(comPortMenuItem_Click);
            }
        }

        /// <summary>
        /// Opens the About window modelessly.
        /// </summary>
        private void dataSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About form4 = new About();
            form4.Show();
        }
        /// <summary>
        /// Toggles the frame display flag in the same way as dEBAGModeToolStripMenuItem_Click, but
        /// without updating any caption.
        /// </summary>
        private void DebugStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Show_Out == 0)
            {
                Show_Out = 1;
            }
            else if (Show_Out == 1)
            {
                Show_Out = 0;
            }
        }



        /// <summary>
        /// Runs on a SerialPort worker thread. A reply is two bytes: address, then code. 0x4F
        /// acknowledges the last frame, and 0x52 asks for it again.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e) // чтение данных с порта (выполняется в отдельном потоке)
        {
            // Debug path: any line of text counts as an acknowledgement. The message box is shown
            // from the worker thread.
            if (Show_in == 1)
            {
                allow = 1;
                MessageBox.Show("Пришедшие с контроллера данные. Контрольная суппа подсчитывается контроллером(последний байт), остально по принципу что принял, то и отправил" + serialPort1.ReadLine());
            }
            else
            {
                // Both bytes are read here on the worker thread, before the UI delegate runs, so
                // the DiscardInBuffer below cannot drop them.
                int answer_addr = serialPort1.ReadByte();
                int answer_code = serialPort1.ReadByte();
                // Timers, allow and the port writes are handled on the window's thread;
                // BeginInvoke queues the work there without blocking the reader.
                BeginInvoke((MethodInvoker)delegate //таймери та кадр змінюються лише в потоці вікна
                {
                    // Replies from another address, or with any other code, are ignored, and the
                    // resend timers keep running.
                    if (answer_addr == mock_up_addr && answer_code == 0x4F)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer2.Stop();
                        timer3.Stop();
                        timer2.Enabled = false;
                        timer3.Enabled = false;
                        allow = 1; //0x4F - от контроллера подтверждение информации
                                
                    }
                    else if (answer_addr == mock_up_addr && answer_code == 0x52)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer2.Stop();
                        timer3.Stop();
                        timer2.Enabled = false;
                        timer3.Enabled = false;
                        // The frame is resent at once, and all three timers are stopped; nothing
                        // in this branch starts them again.
                        allow = 0; //0x52 - от контроллера просьба повторить пересылку
                        serialPort1.DiscardOutBuffer();
                        serialPort1.Write(data, 0, 32);
                    }
                });
            }
            
            // Drops anything left after the two reply bytes, so a later read starts on a fresh
            // reply.
            serialPort1.DiscardInBuffer();
        }
        /// <summary>
        /// Toggles the text-reply debug mode that serialPort1_DataReceived checks.
        /// </summary>
        private void debugInOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Show_in == 0)
            {
                Show_in = 1;
            }
            else if (Show_in == 1)
            {
                Show_in = 0;
            }
        }

        
        /// <summary>
        /// Sets every constructed element, column header and row header to its on caption and
        /// colour, plus controlMatrix. It only updates the screen; callers send the frame.
        /// </summary>
        private void turn_ON_ALL() //включает во всех кнопках состояние ON
        {
            download_saved_data();
            // numb + 1 is the lowest element index that was constructed. For example, with three
            // elements in column 9 numb is 10, so the loop covers 11..240.
            for (int i = numb+1; i <= 240; i++)
            {
                bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 4]), Convert.ToInt32(element_param[i - 1, 5]), Convert.ToInt32(element_param[i - 1, 6]));
                bt[i].Text = element_param[i - 1, 0] + " Увімкн.";
            }
            for (int i = 1; i <= numb_column; i++)
            {
                bt_column[i].BackColor = Color.FromArgb(Convert.ToInt32(column_param[i - 1, 4]), Convert.ToInt32(column_param[i - 1, 5]), Convert.ToInt32(column_param[i - 1, 6]));
                bt_column[i].Text = column_param[i - 1, 0] + " Увімкн.";
            }
            for (int i = 1; i <= 40; i++)
            {
                bt_row[i].BackColor = Color.FromArgb(Convert.ToInt32(row_param[i - 1, 4]), Convert.ToInt32(row_param[i - 1, 5]), Convert.ToInt32(row_param[i - 1, 6]));
                bt_row[i].Text = row_param[i - 1, 0] + " Увімкн.";
            }
            but_text = additional_param[1, 0] + " Увімкн.";
            controlMatrix.Text = but_text;
            controlMatrix.BackColor = Color.FromArgb(Convert.ToInt32(additional_param[1, 4]), Convert.ToInt32(additional_param[1, 5]), Convert.ToInt32(additional_param[1, 6]));

        }
        /// <summary>
        /// Mirror of turn_ON_ALL using the off colours and captions.
        /// </summary>
        private void turn_OFF_ALL() //выключает элементы управления
        {
            download_saved_data();
            for (int i = numb+1; i <= 240; i++)
            {
                bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 1]), Convert.ToInt32(element_param[i - 1, 2]), Convert.ToInt32(element_param[i - 1, 3]));
                bt[i].Text = element_param[i - 1, 0] + " вимкн.";
            }
            for (int i = 1; i <= numb_column; i++)
            {
                bt_column[i].BackColor = Color.FromArgb(Convert.ToInt32(column_param[i - 1, 1]), Convert.ToInt32(column_param[i - 1, 2]), Convert.ToInt32(column_param[i - 1, 3]));
                bt_column[i].Text = column_param[i - 1, 0] + " вимкн.";
            }
            for (int i = 1; i <= 40; i++)
            {
                bt_row[i].BackColor = Color.FromArgb(Convert.ToInt32(row_param[i - 1, 1]), Convert.ToInt32(row_param[i - 1, 2]), Convert.ToInt32(row_param[i - 1, 3]));
                bt_row[i].Text = row_param[i - 1, 0] + " вимкн.";
            }
            but_text = additional_param[1, 0] + " вимкн.";
            controlMatrix.Text = but_text;
            controlMatrix.BackColor = Color.FromArgb(Convert.ToInt32(additional_param[1, 1]), Convert.ToInt32(additional_param[1, 2]), Convert.ToInt32(additional_param[1, 3]));
        }
        
        /// <summary>
        /// Switches extra column index (6..9). The code sums the lengths of columns 6 up to index
        /// into count_of_index, and takes the index range that ends at 40 - count_of_index + 1.
        /// </summary>
        private void turn_on_off_Column_plus(int index, int state)
        {
            download_saved_data();
            int count_of_index = 0;
            int count_coloumn = 0;
            // For index 7 the loop adds 9 + 13 = 22 and count_coloumn ends at 2. The range is then
            // 40 - 22 + 13 = 31 down to 40 - 22 + 1 = 19, which matches what create_column
            // assigned.
            for (int i = 0; i <= index - 6; i++)
            {
                count_of_index = count_of_index + numb_column_element[i];
                count_coloumn++;
            }




            if (state == 1)
            {
                for (int i = 40 - count_of_index + numb_column_element[count_coloumn - 1]; i >= 40 - count_of_index + 1; i--)
                {
                    bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 4]), Convert.ToInt32(element_param[i - 1, 5]), Convert.ToInt32(element_param[i - 1, 6]));
                    bt[i].Text = element_param[i - 1, 0] + " Увімкн.";
                }
                Send_Data_Column(40 - count_of_index + numb_column_element[count_coloumn - 1], 40 - count_of_index + 1, 1);

            }
            else if (state == 0)
            {
                for (int i = 40 - count_of_index + numb_column_element[count_coloumn - 1]; i >= 40 - count_of_index + 1; i--)
                {
                    bt[i].BackColor = Color.FromArgb(Convert.ToInt32(element_param[i - 1, 1]), Convert.ToInt32(element_param[i - 1, 2]), Convert.ToInt32(element_param[i - 1, 3]));
                    bt[i].Text = element_param[i - 1, 0] + " вимкн.";
                }
                Send_Data_Column(40 - count_of_index + numb_column_element[count_coloumn - 1], 40 - count_of_index + 1, 0);
            }
        }

        /// <summary>
        /// Updates only the screen for one row: the same row position in each of the five main
        /// columns.
        /// </summary>
        private void turn_on_off_Row(int index, int state)  //включает строку кпп из 5 кнопок
        {
            download_saved_data();
            int current_index = 0;
            if (state == 1)
            {
                for (int i = 0; i < 5; i++)
                {
                    // Row 3 gives 238, 198, 158, 118 and 78, one index per column going from 240
                    // down to 41.
                    current_index = 240 - (index - 1) - 40 * i;         //вычисление вышестоящего индекса текущей кнопки (от последней)
                    bt[current_index].BackColor = Color.FromArgb(Convert.ToInt32(element_param[current_index - 1, 4]), Convert.ToInt32(element_param[current_index - 1, 5]), Convert.ToInt32(element_param[current_index - 1, 6]));
                    bt[current_index].Text = element_param[current_index - 1, 0] + " Увімкн.";
                }
            }
            else if (state == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    current_index = 240 - (index - 1) - 40 * i;         //вычисление вышестоящего индекса текущей кнопки (от последней)
                    bt[current_index].BackColor = Color.FromArgb(Convert.ToInt32(element_param[current_index - 1, 1]), Convert.ToInt32(element_param[current_index - 1, 2]), Convert.ToInt32(element_param[current_index - 1, 3]));
                    bt[current_index].Text = element_param[current_index - 1, 0] + " вимкн.";
                }
            }

        }
        /// <summary>
        /// Sets all 30 payload bytes to the same value. On switches every bit and off clears every
        /// bit, including bits of elements that are hidden or not yet added.
        /// </summary>
        private void all_Send_Data_Same(byte same)
        {
            if (serialPort1.IsOpen)
            {
                data[0] = mock_up_addr; //адрес
                for (byte i = 1; i <= 30; i++)
                {
                    data[i] = same; //выключение или включение все байтов
                }
                // For 0xFF the checksum is (0x56 + 30 × 255) mod 256 = 7736 mod 256 = 56. For 0x00
                // it is 0x56.
                Control_Sum();

                serialPort1.DiscardOutBuffer();
                serialPort1.Write(data, 0, 32);
                // Blocks further switching until the device acknowledges; start_timer1 starts the
                // resend schedule.
                allow = 0;
                start_timer1();
                // Debug output lists all 32 bytes as decimals separated by " | ".
                if (Show_Out == 1)
                {
                    data_check = data[0].ToString() + " | ";
                    for (byte i = 1; i <= 31; i++)
                    {
                        data_check = data_check + data[i].ToString() + " | ";
                    }
                    MessageBox.Show("В ком порт отправляются байты без | и пробелов " + data_check);
                }
            }
            else
            {
                MessageBox.Show("Error");
            }
        }

        /// <summary>
        /// Sets or clears one bit in frame byte byte_addr and sends the frame. The mask is built
        /// from the but_bite field that get_adress has just set.
        /// </summary>
        private void Send_Data(int byte_addr, int bite_addr, int state) //отправка данных в ком порт 1 кпп
        {
            if (serialPort1.IsOpen)
            {
                data[0] = mock_up_addr; //адрес
                // Starts from the byte as last sent, so the other seven bits in it keep their
                // state.
                data_send = data[byte_addr];
                if (state == 1)
                {
                    // For bit 6 the on mask is 64, so OR turns that bit on. The off mask is 255 -
                    // 64 = 191, so AND clears only that bit.
                    int mask_ON = Make_Mask_ON(but_bite);
                    data_send = data_send | mask_ON;    //| - это битовое ИЛИ
                    data[byte_addr] = Convert.ToByte(data_send);
                }
                else if (state == 0)
                {
                    int mask_OFF = Make_Mask_OFF(but_bite);    //вычисление маски для & (битового И)
                    data_send = data_send & mask_OFF;   //& - битовое И
                    data[byte_addr] = Convert.ToByte(data_send);
                }
                Control_Sum();  //контрольная сумма
                serialPort1.Write(data, 0, 32); //отправка данных
                allow = 0;
                start_timer1();
                if (Show_Out == 1) { 
                    data_check = data[0].ToString() + " | ";
                    for (byte i = 1; i <= 31; i++)
                    {
                        data_check = data_check + data[i].ToString() + " | ";
                    }
                    MessageBox.Show("В ком порт отправляются байты без | и пробелов " + data_check);
                }



            }

        }
        /// <summary>
        /// Applies one state to every element index from index_from down to index_to, then sends a
        /// single frame. The range must be given high to low, otherwise the loop does not run at
        /// all.
        /// </summary>
        private void Send_Data_Column(int index_from, int index_to, int state)
        {
            if (serialPort1.IsOpen)
            {
                data[0] = mock_up_addr; //адрес
                for (int index = index_from; index >= index_to; index--)
                {
                    get_adress(index);  //получить данные о адресе переключателя
                    data_send = data[but_byte];
                    if (state == 1)
                    {
                        int mask_ON = Make_Mask_ON(but_bite);
                        data_send = data_send | mask_ON;    //| - это битовое ИЛИ
                        data[but_byte] = Convert.ToByte(data_send);
                    }
                    else if (state == 0)
                    {
                        int mask_OFF = Make_Mask_OFF(but_bite);    //вычисление маски для & (битового И)
                        data_send = data_send & mask_OFF;   //& - битовое И
                        data[but_byte] = Convert.ToByte(data_send);
                    }
                }
                Control_Sum();  //контрольная сумма
                serialPort1.Write(data, 0, 32); //отправка данных
                // Unlike the other senders, this one never shows the frame in debug mode.
                start_timer1();
                allow = 0;
            }
        }
        /// <summary>
        /// Frame side of a row switch. It performs no IsOpen check of its own and relies on its
        /// caller, identy_row, having checked the port.
        /// </summary>
        private void Send_Data_Row(int index, int state) //отправка данных получения байт и бит из индекса ряда
        {
            int current_index = 0;
            for (int i = 0; i < 5; i++)
            {
                current_index = 240 - (index - 1) - 40 * i;         //вычисление вышестоящего индекса текущей кнопки (от последней)

                get_adress(current_index);  //получить данные о адресе переключателя
                data_send = data[but_byte];
                if (state == 1)
                {
                    int mask_ON = Make_Mask_ON(but_bite);
                    data_send = data_send | mask_ON;    //| - это битовое ИЛИ
                    data[but_byte] = Convert.ToByte(data_send);
                }
                else if (state == 0)
                {
                    int mask_OFF = Make_Mask_OFF(but_bite);    //вычисление маски для & (битового И)
                    data_send = data_send & mask_OFF;   //& - битовое И
                    data[but_byte] = Convert.ToByte(data_send);
                }
            }
            // One checksum and one write for all five bits, rather than five separate frames.
            Control_Sum();  //контрольная сумма
            serialPort1.Write(data, 0, 32); //отправка данных
            start_timer1();

            allow = 0;
            if (Show_Out == 1) { 
                data_check = data[0].ToString() + " | ";
                for (byte i = 1; i <= 31; i++)
                {
                    data_check = data_check + data[i].ToString() + " | ";
                }
                MessageBox.Show("В ком порт отправляются байты без | и пробелов " + data_check);
            }

        }
        /// <summary>
        /// 255 minus the bit's weight: bit 0 gives 254 and bit 7 gives 127, so only that bit is 0.
        /// </summary>
        private int Make_Mask_OFF(int bite_addr)
        {
            int current_mask = Convert.ToInt32(Math.Pow(2, bite_addr));
            current_mask = 255 - current_mask;
            return current_mask;
        }
        /// <summary>
        /// Weight of the bit: bit 0 gives 1 and bit 7 gives 128.
        /// </summary>
        private int Make_Mask_ON(int bite_addr)
        {
            int current_mask = Convert.ToInt32(Math.Pow(2, bite_addr));
            return current_mask;
        }
        /// <summary>
        /// Adds bytes 0..30 modulo 256 and stores the result in byte 31. Control_Summ must be 0 on
        /// entry, which the reset at the end makes sure of.
        /// </summary>
        private void Control_Sum()  //вычисление контрольной суммы
        {
            // i is fixed at 31, so j runs 0..30 and the checksum byte itself is left out of the
            // sum.
            for (int i = data.Length - 1, j = 0; j <= i - 1; j++)  //суммирование всех предшествующих байтов
            {
                Control_Summ = Control_Summ + data[j];
                Control_Summ = Control_Summ & 255;
            }
            data[31] = Convert.ToByte(Control_Summ);
            Control_Summ = 0;   //сброс для последующего добавления
        }

        /// <summary>
        /// Maps element index n to byte ceil(n/8) and a bit that falls as n rises within each group
        /// of eight. Index 1 gives byte 1 bit 7, index 8 gives byte 1 bit 0, and index 10 gives
        /// byte 2 bit 6.
        /// </summary>
        private void get_adress(int index)  //получения адреса переключателя по вычислениям
        {
            // Eighths are exact in binary floating point, so the equality test below matches
            // reliably.
            value_byte = index / 8.0;
            value_bite = (value_byte - (index / 8));       //остаток от деления
            for (int j = 0; j < 8; j++)
            {
                comparison = (Convert.ToDouble(j) / 8);
                // For a fraction of j/8 with j from 1 to 7 the bit is 8 - j; a whole number, j =
                // 0, gives bit 0.
                if (comparison == value_bite)
                {
                    if (j == 0)
                    {
                        but_bite = j;
                    }
                    else
                    {
                        but_bite = 8 - j;
                    }
                }
            }
            // 240 / 8 = 30 exactly, so the highest index lands in byte 30, the last payload byte
            // before the checksum.
            value_byte = Math.Ceiling(value_byte);//округление вверх до целого
            but_byte = Convert.ToInt32(value_byte);
        }

        /// <summary>
        /// Takes column 9's header and its buttons off the panel, counting down from index 13. It
        /// uses the count_with_saste_zero value from the most recent file load.
        /// </summary>
        public void remove_column()
        {
            panel1.Controls.Remove(bt_column[9]);
            // The range is inclusive at both ends, so count + 1 buttons are removed: a count of 3
            // removes indices 13, 12, 11 and 10.
            for (int i = 13; i >= 13 - count_with_saste_zero; i--)
            {
                panel1.Controls.Remove(bt[i]);
            }
        }
        /// <summary>
        /// Builds an extra column's header at the given position, then numb_column_element[num - 6]
        /// element buttons stacked 25 pixels apart beneath it, taking indices downwards from numb.
        /// </summary>
        public void create_column(int num, int position_x, int position_y)
        {
            download_saved_data();
            if (num <= 5) MessageBox.Show("Ошибся с номером дополнительной колонки");
            // An empty column 9 gets neither header nor buttons, and numb is left unchanged.
            if (count_with_saste_zero == 0 && num == 9)
            {

            }
            else
            {

                // Extra column headers are named 246..249, continuing after the five main headers.
                SN = 240 + num;
                numb_column = num;
                bt_column[numb_column] = new System.Windows.Forms.Button();
                bt_column[numb_column].Location = new Point(position_x, position_y);
                bt_column[numb_column].Size = new System.Drawing.Size(140, 30);
                bt_column[numb_column].BackColor = Color.FromArgb(Convert.ToInt32(column_param[numb_column - 1, 1]), Convert.ToInt32(column_param[numb_column - 1, 2]), Convert.ToInt32(column_param[numb_column - 1, 3]));
                bt_column[numb_column].Tag = numb_column;
                bt_column[numb_column].Name = Convert.ToString(SN);
                bt_column[numb_column].Text = column_param[numb_column - 1, 0] + " вимкн.";
                bt_column[numb_column].Click += new System.EventHandler(identy_column);
                bt_column[numb_column].MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);

                panel1.Controls.Add(bt_column[numb_column]);

                int j = 0;
                int current_numb = numb;
                // The bound is fixed from the starting value of numb, because numb itself changes
                // inside the loop.
                for (int i = current_numb; i > current_numb - numb_column_element[num - 6]; i--)
                {
                    numb = i;
                    SN = 241 - numb;


                    bt[numb] = new System.Windows.Forms.Button();
                    bt[numb].Location = new Point(position_x, position_y + 30 + 25 * j);
                    bt[numb].Size = new System.Drawing.Size(140, 25);
                    bt[numb].BackColor = Color.FromArgb(Convert.ToInt32(element_param[numb - 1, 1]), Convert.ToInt32(element_param[numb - 1, 2]), Convert.ToInt32(element_param[numb - 1, 3]));
                    bt[numb].Tag = numb;
                    bt[numb].Name = Convert.ToString(SN);
                    bt[numb].Text = element_param[numb - 1, 0] + " вимкн.";
                    bt[numb].Click += new System.EventHandler(identy);
                    bt[numb].MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouse_left);
                    // Every element is constructed so that bt stays filled, but only those with
                    // State 1 are placed on the panel.
                    if (element_param[numb - 1, 7] == "1")
                        panel1.Controls.Add(bt[numb]);

                    j++;
                }
                // Leaves numb one below the last index used, ready for the next column.
                numb--;
            }

        }
        /// <summary>
        /// Reads parameters.txt into the four parameter arrays. The line order is fixed: 240
        /// element lines from index 240 down to 1, then 9 column lines, 40 row lines and 2
        /// additional lines. Any line missing one of its keys makes Substring throw.
        /// </summary>
        public void download_saved_data()
        {
            System.IO.StreamReader file = new System.IO.StreamReader(path);
            // Both counters are rebuilt from scratch on every load.
            numb_column_element[3] = 0;   //count of add
            count_with_saste_zero = 0;
            string temp; //т.е одна переменная используется в нескольких местах, так как её надо первую часть отбросить, т.е. считать строку заново
            string transit; //просто транзитная строка для получения первого слова сразу после Number=
            byte first_zeros = 1;
            // The loop runs from 239 down to 0 because the file lists index 240 first.
            for (int i = 239; i >= 0; i--)  //создание массива текста из файла
            {
                temp = file.ReadLine();
                // Each value runs from just after "Key=" to one character before the next key,
                // which drops the separating space. With "Text=Lamp OffR=10", for example, the
                // value is "Lamp".
                element_param[i, 0] = temp.Substring(temp.IndexOf("Text=") + 5, temp.IndexOf("OffR=") - (temp.IndexOf("Text=") + 5) - 1);
                element_param[i, 1] = temp.Substring(temp.IndexOf("OffR=") + 5, temp.IndexOf("OffG=") - (temp.IndexOf("OffR=") + 5) - 1);
                element_param[i, 2] = temp.Substring(temp.IndexOf("OffG=") + 5, temp.IndexOf("OffB=") - (temp.IndexOf("OffG=") + 5) - 1);
                element_param[i, 3] = temp.Substring(temp.IndexOf("OffB=") + 5, temp.IndexOf("OnR") - (temp.IndexOf("OffB=") + 5) - 1);
                element_param[i, 4] = temp.Substring(temp.IndexOf("OnR=") + 4, temp.IndexOf("OnG=") - (temp.IndexOf("OnR=") + 4) - 1);
                element_param[i, 5] = temp.Substring(temp.IndexOf("OnG=") + 4, temp.IndexOf("OnB=") - (temp.IndexOf("OnG=") + 4) - 1);
                element_param[i, 6] = temp.Substring(temp.IndexOf("OnB=") + 4, temp.IndexOf("State=") - (temp.IndexOf("OnB=") + 4) - 1);
                element_param[i, 7] = temp.Substring(temp.IndexOf("State=") + 6, 1);
                // Skips the 7 characters of "Number=" and the space before "Text=", leaving only
                // the number.
                transit = temp.Substring(7, temp.IndexOf("Text=") - 8);
                
                // Lines for index 13 and below come in descending order, so this counts the
                // unbroken run of State=1 from 13 down. States 1, 1, 1, 0 for indices 13..10 give
                // a count of 3; the first 0 stops the count even if later lines are 1.
                if (Convert.ToInt32(transit) <= 13 && first_zeros==1)
                {
                    if (element_param[i, 7] == "1")
                    {
                        numb_column_element[3] = numb_column_element[3] + 1;    //для разделения работы КПП с первыми тринадцатью кнопками и последующими
                        count_with_saste_zero++;
                    }
                    else if (element_param[i, 7] == "0")
                        first_zeros = 0;
                }
            }
            // Nine column lines fill column_param[0..8], one per header 1..9.
            for (int i = 0; i <= 8; i++)  //создание массива текста из файла
            {
                temp = file.ReadLine();
                column_param[i, 0] = temp.Substring(temp.IndexOf("Text=") + 5, temp.IndexOf("OffR=") - (temp.IndexOf("Text=") + 5) - 1);
                column_param[i, 1] = temp.Substring(temp.IndexOf("OffR=") + 5, temp.IndexOf("OffG=") - (temp.IndexOf("OffR=") + 5) - 1);
                column_param[i, 2] = temp.Substring(temp.IndexOf("OffG=") + 5, temp.IndexOf("OffB=") - (temp.IndexOf("OffG=") + 5) - 1);
                column_param[i, 3] = temp.Substring(temp.IndexOf("OffB=") + 5, temp.IndexOf("OnR") - (temp.IndexOf("OffB=") + 5) - 1);
                column_param[i, 4] = temp.Substring(temp.IndexOf("OnR=") + 4, temp.IndexOf("OnG=") - (temp.IndexOf("OnR=") + 4) - 1);
                column_param[i, 5] = temp.Substring(temp.IndexOf("OnG=") + 4, temp.IndexOf("OnB=") - (temp.IndexOf("OnG=") + 4) - 1);
                column_param[i, 6] = temp.Substring(temp.IndexOf("OnB=") + 4, temp.IndexOf("State=") - (temp.IndexOf("OnB=") + 4) - 1);
                column_param[i, 7] = temp.Substring(temp.IndexOf("State=") + 6, 1);
            }
            for (int i = 0; i <= 39; i++)  //создание массива текста из файла
            {
                temp = file.ReadLine();
                row_param[i, 0] = temp.Substring(temp.IndexOf("Text=") + 5, temp.IndexOf("OffR=") - (temp.IndexOf("Text=") + 5) - 1);
                row_param[i, 1] = temp.Substring(temp.IndexOf("OffR=") + 5, temp.IndexOf("OffG=") - (temp.IndexOf("OffR=") + 5) - 1);
                row_param[i, 2] = temp.Substring(temp.IndexOf("OffG=") + 5, temp.IndexOf("OffB=") - (temp.IndexOf("OffG=") + 5) - 1);
                row_param[i, 3] = temp.Substring(temp.IndexOf("OffB=") + 5, temp.IndexOf("OnR") - (temp.IndexOf("OffB=") + 5) - 1);
                row_param[i, 4] = temp.Substring(temp.IndexOf("OnR=") + 4, temp.IndexOf("OnG=") - (temp.IndexOf("OnR=") + 4) - 1);
                row_param[i, 5] = temp.Substring(temp.IndexOf("OnG=") + 4, temp.IndexOf("OnB=") - (temp.IndexOf("OnG=") + 4) - 1);
                row_param[i, 6] = temp.Substring(temp.IndexOf("OnB=") + 4, temp.IndexOf("State=") - (temp.IndexOf("OnB=") + 4) - 1);
                row_param[i, 7] = temp.Substring(temp.IndexOf("State=") + 6, 1);
            }
            for (int i = 0; i <= 1; i++)  //создание массива текста из файла
            {
                temp = file.ReadLine();
                additional_param[i, 0] = temp.Substring(temp.IndexOf("Text=") + 5, temp.IndexOf("OffR=") - (temp.IndexOf("Text=") + 5) - 1);
                additional_param[i, 1] = temp.Substring(temp.IndexOf("OffR=") + 5, temp.IndexOf("OffG=") - (temp.IndexOf("OffR=") + 5) - 1);
                additional_param[i, 2] = temp.Substring(temp.IndexOf("OffG=") + 5, temp.IndexOf("OffB=") - (temp.IndexOf("OffG=") + 5) - 1);
                additional_param[i, 3] = temp.Substring(temp.IndexOf("OffB=") + 5, temp.IndexOf("OnR") - (temp.IndexOf("OffB=") + 5) - 1);
                additional_param[i, 4] = temp.Substring(temp.IndexOf("OnR=") + 4, temp.IndexOf("OnG=") - (temp.IndexOf("OnR=") + 4) - 1);
                additional_param[i, 5] = temp.Substring(temp.IndexOf("OnG=") + 4, temp.IndexOf("OnB=") - (temp.IndexOf("OnG=") + 4) - 1);
                additional_param[i, 6] = temp.Substring(temp.IndexOf("OnB=") + 4, temp.IndexOf("State=") - (temp.IndexOf("OnB=") + 4) - 1);
                additional_param[i, 7] = temp.Substring(temp.IndexOf("State=") + 6, 1);
            }
            // Closing here releases the file, so the delete handler can reopen it for writing.
            file.Close();
        }
        /// <summary>
        /// Two seconds without an acknowledgement triggers timer1_Tick, which starts the retry
        /// sequence.
        /// </summary>
        private void start_timer1()  //стартуем таймер
        {
            timer1.Enabled = true;
            timer1.Interval = 2000;
            timer1.Enabled = true;
            timer1.Start();
        }
        /// <summary>
        /// Closes the port, if it is open, before closing the form.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close(); // закрываем порт
            }
            Close();

        }
        /// <summary>
        /// Closes the port on exit without sending a final frame.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close(); // закрываем порт
            }
            
        }
        /// <summary>
        /// First retry after 2 s: resends the frame, then starts timer2 for repeated resends and
        /// timer3 as a 30-second deadline. A reply of 0x4F or 0x52 stops all three.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardOutBuffer();
                serialPort1.Write(data, 0, 32);
                // Clears any unread input right after writing, so only bytes that arrive after
                // this point are handled by the receive handler.
                serialPort1.DiscardInBuffer();
            }
            // After a send at t=0, timer1 resends at 2 s, timer2 at 4 s and then every second, and
            // timer3 closes the port at 32 s.
            timer2.Interval = 2000;
            timer2.Enabled = true;
            timer2.Start();
            timer3.Interval = 30000;
            timer3.Enabled = true;
            timer3.Start();
        }
        /// <summary>
        /// Repeating resend: clears both buffers, writes the frame again, and restarts itself at a
        /// 1-second interval.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardOutBuffer();
                serialPort1.DiscardInBuffer();
            }
            timer2.Stop();
            timer2.Enabled = false;
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(data, 0, 32);
                serialPort1.DiscardInBuffer();
            }
            timer2.Interval = 1000;
            timer2.Enabled = true;
            timer2.Start();
        }

        /// <summary>
        /// Deadline reached with no reply: stops the resend timers, closes the port and resets the
        /// connect caption so the user can reconnect.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e) //если порт так и не получил ответа за N секунд - принудительно закрыть порт и сообщить об этом.
        {
            timer2.Stop();
            timer2.Enabled = false;
            timer3.Stop();
            timer3.Enabled = false;
            // allow stays 0 after this, so switching stays refused until a new connection is
            // acknowledged.
            serialPort1.Close(); // закрываем порт
            connectToolStripMenuItem.Text = "Підключитися до " + selectedPort;
            MessageBox.Show("Немаэ зв'язку, контроллер не відповідає більше 30 секунд. З'єднання розірвано автоматично");
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Toggles frame display and shows the current mode in the menu caption.
        /// </summary>
        private void dEBAGModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Show_Out == 0)
            {
                Show_Out = 1;
                dEBAGModeToolStripMenuItem.Text = "Debug Mode On";
            }
            else if (Show_Out == 1)
            {
                Show_Out = 0;
                dEBAGModeToolStripMenuItem.Text = "Debug Mode Off";
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches here even when a button has focus. The help
        /// file is opened by relative path.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "Mock_up Control Help.chm");
            }
        }

        private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Mock_up Control Help.chm");
        }
    }
}
