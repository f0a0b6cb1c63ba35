namespace DalsaTec
{
    partial class MainForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainDataGrid = new System.Windows.Forms.DataGridView();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AnalysisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descriptiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.графикиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gistogramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CrossTabsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.проверкаГипотезОднородностиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.дляДвухПризнаковToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MUMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StudentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.corrMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clusterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.MainDataGrid)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainDataGrid
            // 
            this.MainDataGrid.AllowUserToOrderColumns = true;
            this.MainDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainDataGrid.Location = new System.Drawing.Point(0, 24);
            this.MainDataGrid.Name = "MainDataGrid";
            this.MainDataGrid.Size = new System.Drawing.Size(1016, 643);
            this.MainDataGrid.TabIndex = 0;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.DataMenuItem,
            this.AnalysisMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1016, 24);
            this.MainMenu.TabIndex = 1;
            this.MainMenu.Text = "menuStrip1";
            // 
            // FileMenuItem
            // 
            this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadMenuItem,
            this.SaveMenuItem});
            this.FileMenuItem.Name = "FileMenuItem";
            this.FileMenuItem.Size = new System.Drawing.Size(48, 20);
            this.FileMenuItem.Text = "Файл";
            // 
            // LoadMenuItem
            // 
            this.LoadMenuItem.Name = "LoadMenuItem";
            this.LoadMenuItem.Size = new System.Drawing.Size(137, 22);
            this.LoadMenuItem.Text = "Загрузить...";
            this.LoadMenuItem.Click += new System.EventHandler(this.LoadMenuItem_Click);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.Size = new System.Drawing.Size(137, 22);
            this.SaveMenuItem.Text = "Записать...";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // DataMenuItem
            // 
            this.DataMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filtersMenuItem});
            this.DataMenuItem.Enabled = false;
            this.DataMenuItem.Name = "DataMenuItem";
            this.DataMenuItem.Size = new System.Drawing.Size(62, 20);
            this.DataMenuItem.Text = "Данные";
            // 
            // filtersMenuItem
            // 
            this.filtersMenuItem.Name = "filtersMenuItem";
            this.filtersMenuItem.Size = new System.Drawing.Size(124, 22);
            this.filtersMenuItem.Text = "Фильтры";
            this.filtersMenuItem.Click += new System.EventHandler(this.filtersMenuItem_Click);
            // 
            // AnalysisMenuItem
            // 
            this.AnalysisMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.descriptiveMenuItem,
            this.графикиToolStripMenuItem,
            this.CrossTabsMenuItem,
            this.проверкаГипотезОднородностиToolStripMenuItem,
            this.corrMenuItem,
            this.clusterMenuItem});
            this.AnalysisMenuItem.Enabled = false;
            this.AnalysisMenuItem.Name = "AnalysisMenuItem";
            this.AnalysisMenuItem.Size = new System.Drawing.Size(59, 20);
            this.AnalysisMenuItem.Text = "Анализ";
            // 
            // descriptiveMenuItem
            // 
            this.descriptiveMenuItem.Name = "descriptiveMenuItem";
            this.descriptiveMenuItem.Size = new System.Drawing.Size(255, 22);
            this.descriptiveMenuItem.Text = "Описательные статистики";
            this.descriptiveMenuItem.Click += new System.EventHandler(this.descriptiveMenuItem_Click);
            // 
            // графикиToolStripMenuItem
            // 
            this.графикиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagramMenuItem,
            this.gistogramMenuItem});
            this.графикиToolStripMenuItem.Name = "графикиToolStripMenuItem";
            this.графикиToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.графикиToolStripMenuItem.Text = "Графики";
            // 
            // diagramMenuItem
            // 
            this.diagramMenuItem.Name = "diagramMenuItem";
            this.diagramMenuItem.Size = new System.Drawing.Size(203, 22);
            this.diagramMenuItem.Text = "Стобиковая диаграмма";
            this.diagramMenuItem.Click += new System.EventHandler(this.diagramMenuItem_Click);
            // 
            // gistogramMenuItem
            // 
            this.gistogramMenuItem.Name = "gistogramMenuItem";
            this.gistogramMenuItem.Size = new System.Drawing.Size(203, 22);
            this.gistogramMenuItem.Text = "Гистограмма";
            this.gistogramMenuItem.Click += new System.EventHandler(this.gistogramMenuItem_Click);
            // 
            // CrossTabsMenuItem
            // 
            this.CrossTabsMenuItem.Name = "CrossTabsMenuItem";
            this.CrossTabsMenuItem.Size = new System.Drawing.Size(255, 22);
            this.CrossTabsMenuItem.Text = "Таблицы сопряженности";
            this.CrossTabsMenuItem.Click += new System.EventHandler(this.CrossTabsMenuItem_Click);
            // 
            // проверкаГипотезОднородностиToolStripMenuItem
            // 
            this.проверкаГипотезОднородностиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.дляДвухПризнаковToolStripMenuItem});
            this.проверкаГипотезОднородностиToolStripMenuItem.Name = "проверкаГипотезОднородностиToolStripMenuItem";
            this.проверкаГипотезОднородностиToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.проверкаГипотезОднородностиToolStripMenuItem.Text = "Проверка гипотез однородности";
            // 
            // дляДвухПризнаковToolStripMenuItem
            // 
            this.дляДвухПризнаковToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MUMenuItem,
            this.StudentMenuItem});
            this.дляДвухПризнаковToolStripMenuItem.Name = "дляДвухПризнаковToolStripMenuItem";
            this.дляДвухПризнаковToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.дляДвухПризнаковToolStripMenuItem.Text = "Для двух независимых выборок";
            // 
            // MUMenuItem
            // 
            this.MUMenuItem.Name = "MUMenuItem";
            this.MUMenuItem.Size = new System.Drawing.Size(198, 22);
            this.MUMenuItem.Text = "Критерий Мана-Уитни";
            this.MUMenuItem.Click += new System.EventHandler(this.MUMenuItem_Click);
            // 
            // StudentMenuItem
            // 
            this.StudentMenuItem.Name = "StudentMenuItem";
            this.StudentMenuItem.Size = new System.Drawing.Size(198, 22);
            this.StudentMenuItem.Text = "Критерий Стьюдента";
            this.StudentMenuItem.Click += new System.EventHandler(this.StudentMenuItem_Click);
            // 
            // corrMenuItem
            // 
            this.corrMenuItem.Name = "corrMenuItem";
            this.corrMenuItem.Size = new System.Drawing.Size(255, 22);
            this.corrMenuItem.Text = "Коэффициенты корреляции";
            this.corrMenuItem.Click += new System.EventHandler(this.corrMenuItem_Click);
            // 
            // clusterMenuItem
            // 
            this.clusterMenuItem.Name = "clusterMenuItem";
            this.clusterMenuItem.Size = new System.Drawing.Size(255, 22);
            this.clusterMenuItem.Text = "Кластерный анализ";
            this.clusterMenuItem.Click += new System.EventHandler(this.clusterMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 666);
            this.Controls.Add(this.MainDataGrid);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BELRARIX Statistique";
            ((System.ComponentModel.ISupportInitialize)(this.MainDataGrid)).EndInit();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView MainDataGrid;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AnalysisMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CrossTabsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem проверкаГипотезОднородностиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem дляДвухПризнаковToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MUMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StudentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem corrMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filtersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem descriptiveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem графикиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagramMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gistogramMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clusterMenuItem;
    }
}
