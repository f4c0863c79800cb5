namespace TelneRio.BatchProcessBranchAndCut
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.BnCDataset = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arquivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abrirResultadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.salvarResultadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotasEmFormaDeTabelaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvInstancias = new System.Windows.Forms.DataGridView();
            this.gbIsntancias = new System.Windows.Forms.GroupBox();
            this.gbControle = new System.Windows.Forms.GroupBox();
            this.gbMedianas = new System.Windows.Forms.GroupBox();
            this.rbMonteCarlo = new System.Windows.Forms.RadioButton();
            this.rbTeitzEBart = new System.Windows.Forms.RadioButton();
            this.bIniciarParar = new System.Windows.Forms.Button();
            this.gbRoteirizacao = new System.Windows.Forms.GroupBox();
            this.rbVmp = new System.Windows.Forms.RadioButton();
            this.rbIme = new System.Windows.Forms.RadioButton();
            this.rbAntSystem = new System.Windows.Forms.RadioButton();
            this.rbNenhum = new System.Windows.Forms.RadioButton();
            this.bAnterior = new System.Windows.Forms.Button();
            this.bProximo = new System.Windows.Forms.Button();
            this.gbIteracoes = new System.Windows.Forms.GroupBox();
            this.nIteracoes = new System.Windows.Forms.NumericUpDown();
            this.gbResultados = new System.Windows.Forms.GroupBox();
            this.dgvResultados = new System.Windows.Forms.DataGridView();
            this.SalvarResultados = new System.Windows.Forms.SaveFileDialog();
            this.gbEvolucao = new System.Windows.Forms.GroupBox();
            this.cEvolucao = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ResultadosDataset = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.abrirInstânciaEmExcelParaGLPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcelGlpFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstancias)).BeginInit();
            this.gbIsntancias.SuspendLayout();
            this.gbControle.SuspendLayout();
            this.gbMedianas.SuspendLayout();
            this.gbRoteirizacao.SuspendLayout();
            this.gbIteracoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nIteracoes)).BeginInit();
            this.gbResultados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultados)).BeginInit();
            this.gbEvolucao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cEvolucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BnCDataset
            // 
            this.BnCDataset.DefaultExt = "zip";
            this.BnCDataset.FileName = "Vrp-All";
            this.BnCDataset.Filter = "Pasta compactada|*.zip";
            this.BnCDataset.Title = "Branch-and-Cut Dataset";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivoToolStripMenuItem,
            this.visualizarToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(717, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // arquivoToolStripMenuItem
            // 
            this.arquivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrirToolStripMenuItem,
            this.abrirInstânciaEmExcelParaGLPToolStripMenuItem,
            this.abrirResultadosToolStripMenuItem,
            this.toolStripSeparator1,
            this.salvarResultadosToolStripMenuItem,
            this.toolStripSeparator2,
            this.sairToolStripMenuItem});
            this.arquivoToolStripMenuItem.Name = "arquivoToolStripMenuItem";
            this.arquivoToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.arquivoToolStripMenuItem.Text = "&Arquivo";
            // 
            // abrirToolStripMenuItem
            // 
            this.abrirToolStripMenuItem.Name = "abrirToolStripMenuItem";
            this.abrirToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.abrirToolStripMenuItem.Text = "A&brir Instâncias";
            this.abrirToolStripMenuItem.Click += new System.EventHandler(this.abrirToolStripMenuItem_Click);
            // 
            // abrirResultadosToolStripMenuItem
            // 
            this.abrirResultadosToolStripMenuItem.Name = "abrirResultadosToolStripMenuItem";
            this.abrirResultadosToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.abrirResultadosToolStripMenuItem.Text = "Abrir Re&sultados";
            this.abrirResultadosToolStripMenuItem.Click += new System.EventHandler(this.abrirResultadosToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // salvarResultadosToolStripMenuItem
            // 
            this.salvarResultadosToolStripMenuItem.Name = "salvarResultadosToolStripMenuItem";
            this.salvarResultadosToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.salvarResultadosToolStripMenuItem.Text = "&Salvar Resultados";
            this.salvarResultadosToolStripMenuItem.Click += new System.EventHandler(this.salvarResultadosToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sairToolStripMenuItem.Text = "Sa&ir";
            this.sairToolStripMenuItem.Click += new System.EventHandler(this.sairToolStripMenuItem_Click);
            // 
            // visualizarToolStripMenuItem
            // 
            this.visualizarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rotasEmFormaDeTabelaToolStripMenuItem});
            this.visualizarToolStripMenuItem.Name = "visualizarToolStripMenuItem";
            this.visualizarToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.visualizarToolStripMenuItem.Text = "Visualizar";
            // 
            // rotasEmFormaDeTabelaToolStripMenuItem
            // 
            this.rotasEmFormaDeTabelaToolStripMenuItem.Name = "rotasEmFormaDeTabelaToolStripMenuItem";
            this.rotasEmFormaDeTabelaToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.rotasEmFormaDeTabelaToolStripMenuItem.Text = "Rotas em forma de Tabela";
            this.rotasEmFormaDeTabelaToolStripMenuItem.Click += new System.EventHandler(this.rotasEmFormaDeTabelaToolStripMenuItem_Click);
            // 
            // dgvInstancias
            // 
            this.dgvInstancias.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInstancias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInstancias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInstancias.Location = new System.Drawing.Point(3, 16);
            this.dgvInstancias.MultiSelect = false;
            this.dgvInstancias.Name = "dgvInstancias";
            this.dgvInstancias.ReadOnly = true;
            this.dgvInstancias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInstancias.Size = new System.Drawing.Size(388, 156);
            this.dgvInstancias.TabIndex = 1;
            this.dgvInstancias.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInstancias_RowEnter);
            // 
            // gbIsntancias
            // 
            this.gbIsntancias.Controls.Add(this.dgvInstancias);
            this.gbIsntancias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIsntancias.Location = new System.Drawing.Point(0, 0);
            this.gbIsntancias.Name = "gbIsntancias";
            this.gbIsntancias.Size = new System.Drawing.Size(394, 175);
            this.gbIsntancias.TabIndex = 2;
            this.gbIsntancias.TabStop = false;
            this.gbIsntancias.Text = "Instâncias Carregadas";
            // 
            // gbControle
            // 
            this.gbControle.Controls.Add(this.gbMedianas);
            this.gbControle.Controls.Add(this.bIniciarParar);
            this.gbControle.Controls.Add(this.gbRoteirizacao);
            this.gbControle.Controls.Add(this.bAnterior);
            this.gbControle.Controls.Add(this.bProximo);
            this.gbControle.Controls.Add(this.gbIteracoes);
            this.gbControle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbControle.Location = new System.Drawing.Point(0, 0);
            this.gbControle.Name = "gbControle";
            this.gbControle.Size = new System.Drawing.Size(319, 175);
            this.gbControle.TabIndex = 3;
            this.gbControle.TabStop = false;
            this.gbControle.Text = "Controle";
            // 
            // gbMedianas
            // 
            this.gbMedianas.Controls.Add(this.rbMonteCarlo);
            this.gbMedianas.Controls.Add(this.rbTeitzEBart);
            this.gbMedianas.Location = new System.Drawing.Point(6, 19);
            this.gbMedianas.Name = "gbMedianas";
            this.gbMedianas.Size = new System.Drawing.Size(120, 69);
            this.gbMedianas.TabIndex = 5;
            this.gbMedianas.TabStop = false;
            this.gbMedianas.Text = "Medianas";
            // 
            // rbMonteCarlo
            // 
            this.rbMonteCarlo.AutoSize = true;
            this.rbMonteCarlo.Location = new System.Drawing.Point(7, 44);
            this.rbMonteCarlo.Name = "rbMonteCarlo";
            this.rbMonteCarlo.Size = new System.Drawing.Size(82, 17);
            this.rbMonteCarlo.TabIndex = 1;
            this.rbMonteCarlo.TabStop = true;
            this.rbMonteCarlo.Text = "Monte Carlo";
            this.rbMonteCarlo.UseVisualStyleBackColor = true;
            // 
            // rbTeitzEBart
            // 
            this.rbTeitzEBart.AutoSize = true;
            this.rbTeitzEBart.Checked = true;
            this.rbTeitzEBart.Location = new System.Drawing.Point(7, 20);
            this.rbTeitzEBart.Name = "rbTeitzEBart";
            this.rbTeitzEBart.Size = new System.Drawing.Size(79, 17);
            this.rbTeitzEBart.TabIndex = 0;
            this.rbTeitzEBart.TabStop = true;
            this.rbTeitzEBart.Text = "Teitz && Bart";
            this.rbTeitzEBart.UseVisualStyleBackColor = true;
            // 
            // bIniciarParar
            // 
            this.bIniciarParar.Location = new System.Drawing.Point(79, 108);
            this.bIniciarParar.Name = "bIniciarParar";
            this.bIniciarParar.Size = new System.Drawing.Size(47, 38);
            this.bIniciarParar.TabIndex = 0;
            this.bIniciarParar.Text = "Inicia&r";
            this.bIniciarParar.UseVisualStyleBackColor = true;
            this.bIniciarParar.Click += new System.EventHandler(this.bIniciarParar_Click);
            // 
            // gbRoteirizacao
            // 
            this.gbRoteirizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRoteirizacao.Controls.Add(this.rbVmp);
            this.gbRoteirizacao.Controls.Add(this.rbIme);
            this.gbRoteirizacao.Controls.Add(this.rbAntSystem);
            this.gbRoteirizacao.Controls.Add(this.rbNenhum);
            this.gbRoteirizacao.Location = new System.Drawing.Point(133, 19);
            this.gbRoteirizacao.Name = "gbRoteirizacao";
            this.gbRoteirizacao.Size = new System.Drawing.Size(180, 115);
            this.gbRoteirizacao.TabIndex = 1;
            this.gbRoteirizacao.TabStop = false;
            this.gbRoteirizacao.Text = "Roteirização";
            // 
            // rbVmp
            // 
            this.rbVmp.AutoSize = true;
            this.rbVmp.Checked = true;
            this.rbVmp.Location = new System.Drawing.Point(7, 20);
            this.rbVmp.Name = "rbVmp";
            this.rbVmp.Size = new System.Drawing.Size(122, 17);
            this.rbVmp.TabIndex = 0;
            this.rbVmp.TabStop = true;
            this.rbVmp.Text = "&Vizinho mais próximo";
            this.rbVmp.UseVisualStyleBackColor = true;
            // 
            // rbIme
            // 
            this.rbIme.AutoSize = true;
            this.rbIme.Location = new System.Drawing.Point(7, 43);
            this.rbIme.Name = "rbIme";
            this.rbIme.Size = new System.Drawing.Size(145, 17);
            this.rbIme.TabIndex = 1;
            this.rbIme.Text = "Inserção mais &econômica";
            this.rbIme.UseVisualStyleBackColor = true;
            // 
            // rbAntSystem
            // 
            this.rbAntSystem.AutoSize = true;
            this.rbAntSystem.Location = new System.Drawing.Point(7, 66);
            this.rbAntSystem.Name = "rbAntSystem";
            this.rbAntSystem.Size = new System.Drawing.Size(117, 17);
            this.rbAntSystem.TabIndex = 2;
            this.rbAntSystem.Text = "Col&ônia de formigas";
            this.rbAntSystem.UseVisualStyleBackColor = true;
            // 
            // rbNenhum
            // 
            this.rbNenhum.AutoSize = true;
            this.rbNenhum.Location = new System.Drawing.Point(7, 89);
            this.rbNenhum.Name = "rbNenhum";
            this.rbNenhum.Size = new System.Drawing.Size(71, 17);
            this.rbNenhum.TabIndex = 3;
            this.rbNenhum.Text = "&Nenhuma";
            this.rbNenhum.UseVisualStyleBackColor = true;
            // 
            // bAnterior
            // 
            this.bAnterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAnterior.Location = new System.Drawing.Point(157, 140);
            this.bAnterior.Name = "bAnterior";
            this.bAnterior.Size = new System.Drawing.Size(75, 23);
            this.bAnterior.TabIndex = 3;
            this.bAnterior.Text = "A&nterior";
            this.bAnterior.UseVisualStyleBackColor = true;
            this.bAnterior.Click += new System.EventHandler(this.bAnterior_Click);
            // 
            // bProximo
            // 
            this.bProximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bProximo.Location = new System.Drawing.Point(238, 140);
            this.bProximo.Name = "bProximo";
            this.bProximo.Size = new System.Drawing.Size(75, 23);
            this.bProximo.TabIndex = 2;
            this.bProximo.Text = "&Próximo";
            this.bProximo.UseVisualStyleBackColor = true;
            this.bProximo.Click += new System.EventHandler(this.bProximo_Click);
            // 
            // gbIteracoes
            // 
            this.gbIteracoes.Controls.Add(this.nIteracoes);
            this.gbIteracoes.Location = new System.Drawing.Point(6, 94);
            this.gbIteracoes.Name = "gbIteracoes";
            this.gbIteracoes.Size = new System.Drawing.Size(67, 52);
            this.gbIteracoes.TabIndex = 4;
            this.gbIteracoes.TabStop = false;
            this.gbIteracoes.Text = "Iterações";
            // 
            // nIteracoes
            // 
            this.nIteracoes.Location = new System.Drawing.Point(7, 20);
            this.nIteracoes.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nIteracoes.Name = "nIteracoes";
            this.nIteracoes.Size = new System.Drawing.Size(47, 20);
            this.nIteracoes.TabIndex = 0;
            this.nIteracoes.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // gbResultados
            // 
            this.gbResultados.Controls.Add(this.dgvResultados);
            this.gbResultados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResultados.Location = new System.Drawing.Point(0, 0);
            this.gbResultados.Name = "gbResultados";
            this.gbResultados.Size = new System.Drawing.Size(399, 318);
            this.gbResultados.TabIndex = 4;
            this.gbResultados.TabStop = false;
            this.gbResultados.Text = "Resultados";
            // 
            // dgvResultados
            // 
            this.dgvResultados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResultados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResultados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResultados.Location = new System.Drawing.Point(3, 16);
            this.dgvResultados.MultiSelect = false;
            this.dgvResultados.Name = "dgvResultados";
            this.dgvResultados.ReadOnly = true;
            this.dgvResultados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResultados.Size = new System.Drawing.Size(393, 299);
            this.dgvResultados.TabIndex = 0;
            this.dgvResultados.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvResultados_CellMouseDoubleClick);
            // 
            // SalvarResultados
            // 
            this.SalvarResultados.DefaultExt = "xml";
            this.SalvarResultados.FileName = "Resultados";
            this.SalvarResultados.Filter = "Documento XML|*.xml";
            this.SalvarResultados.Title = "Salvar Resultados até o momento";
            // 
            // gbEvolucao
            // 
            this.gbEvolucao.Controls.Add(this.cEvolucao);
            this.gbEvolucao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEvolucao.Location = new System.Drawing.Point(0, 0);
            this.gbEvolucao.Name = "gbEvolucao";
            this.gbEvolucao.Size = new System.Drawing.Size(314, 318);
            this.gbEvolucao.TabIndex = 5;
            this.gbEvolucao.TabStop = false;
            this.gbEvolucao.Text = "Evolução";
            // 
            // cEvolucao
            // 
            chartArea1.AxisX.Title = "Iteração";
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.Title = "Custo";
            chartArea1.Name = "ChartArea1";
            this.cEvolucao.ChartAreas.Add(chartArea1);
            this.cEvolucao.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.cEvolucao.Legends.Add(legend1);
            this.cEvolucao.Location = new System.Drawing.Point(3, 16);
            this.cEvolucao.Name = "cEvolucao";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Legend1";
            series1.Name = "Iteração";
            series2.BorderWidth = 4;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Ótimo";
            this.cEvolucao.Series.Add(series1);
            this.cEvolucao.Series.Add(series2);
            this.cEvolucao.Size = new System.Drawing.Size(308, 299);
            this.cEvolucao.TabIndex = 0;
            this.cEvolucao.Text = "chart1";
            // 
            // ResultadosDataset
            // 
            this.ResultadosDataset.DefaultExt = "xml";
            this.ResultadosDataset.Filter = "Arquivos Xml|*.xml";
            this.ResultadosDataset.Title = "Abrir Resultados anteriores";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(717, 497);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gbIsntancias);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gbControle);
            this.splitContainer2.Size = new System.Drawing.Size(717, 175);
            this.splitContainer2.SplitterDistance = 394;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.gbResultados);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.gbEvolucao);
            this.splitContainer3.Size = new System.Drawing.Size(717, 318);
            this.splitContainer3.SplitterDistance = 399;
            this.splitContainer3.TabIndex = 0;
            // 
            // abrirInstânciaEmExcelParaGLPToolStripMenuItem
            // 
            this.abrirInstânciaEmExcelParaGLPToolStripMenuItem.Name = "abrirInstânciaEmExcelParaGLPToolStripMenuItem";
            this.abrirInstânciaEmExcelParaGLPToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.abrirInstânciaEmExcelParaGLPToolStripMenuItem.Text = "Abrir Instância em &Excel para GLP";
            this.abrirInstânciaEmExcelParaGLPToolStripMenuItem.Click += new System.EventHandler(this.abrirInstânciaEmExcelParaGLPToolStripMenuItem_Click);
            // 
            // ExcelGlpFileDialog
            // 
            this.ExcelGlpFileDialog.DefaultExt = "xlsx";
            this.ExcelGlpFileDialog.Filter = "Arquivos do Excel (*.xl*)|*.xl*";
            this.ExcelGlpFileDialog.Title = "Carregar instância em Excel para GLP";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 521);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "Form1";
            this.Text = "Processador em Lotes para PRVC";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstancias)).EndInit();
            this.gbIsntancias.ResumeLayout(false);
            this.gbControle.ResumeLayout(false);
            this.gbMedianas.ResumeLayout(false);
            this.gbMedianas.PerformLayout();
            this.gbRoteirizacao.ResumeLayout(false);
            this.gbRoteirizacao.PerformLayout();
            this.gbIteracoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nIteracoes)).EndInit();
            this.gbResultados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultados)).EndInit();
            this.gbEvolucao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cEvolucao)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog BnCDataset;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem arquivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abrirToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvInstancias;
        private System.Windows.Forms.GroupBox gbIsntancias;
        private System.Windows.Forms.GroupBox gbControle;
        private System.Windows.Forms.Button bIniciarParar;
        private System.Windows.Forms.GroupBox gbRoteirizacao;
        private System.Windows.Forms.RadioButton rbIme;
        private System.Windows.Forms.RadioButton rbVmp;
        private System.Windows.Forms.GroupBox gbResultados;
        private System.Windows.Forms.DataGridView dgvResultados;
        private System.Windows.Forms.Button bAnterior;
        private System.Windows.Forms.Button bProximo;
        private System.Windows.Forms.ToolStripMenuItem salvarResultadosToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog SalvarResultados;
        private System.Windows.Forms.GroupBox gbEvolucao;
        private System.Windows.Forms.DataVisualization.Charting.Chart cEvolucao;
        private System.Windows.Forms.GroupBox gbIteracoes;
        private System.Windows.Forms.NumericUpDown nIteracoes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem abrirResultadosToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ResultadosDataset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox gbMedianas;
        private System.Windows.Forms.RadioButton rbMonteCarlo;
        private System.Windows.Forms.RadioButton rbTeitzEBart;
        private System.Windows.Forms.ToolStripMenuItem visualizarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotasEmFormaDeTabelaToolStripMenuItem;
        private System.Windows.Forms.RadioButton rbAntSystem;
        private System.Windows.Forms.RadioButton rbNenhum;
        private System.Windows.Forms.ToolStripMenuItem abrirInstânciaEmExcelParaGLPToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ExcelGlpFileDialog;
    }
}
