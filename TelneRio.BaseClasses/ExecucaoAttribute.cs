using System;
namespace TelneRio.BaseClasses
{
    /// <summary>
    /// Names an algorithm class and gives it a number, as in [Execucao("Teitz e Bart", 5000)].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExecucaoAttribute : Attribute
    {
        public ExecucaoAttribute(string nome, int valor)
        {
            Nome = nome;
            Valor = valor;
        }

        public string Nome { get; private set; }

        public int Valor { get; private set; }
    }
}
