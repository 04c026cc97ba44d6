namespace Veldazo { static class Program { [System.STAThread] static void Main(string[] args) { } } }
