namespace OCRDemoVBNet {
    static class Program {
        // Opens Form1 as the VB application framework did: visual styles on, then the form.
        [System.STAThread]
        static void Main() {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new Form1());
        }
    }
}
