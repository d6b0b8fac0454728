namespace appTIIE
{
    /// <summary>
    /// The program's texts: Mensagens.resx (Portuguese) and its culture files. ClassLanguages.RetornaMensagem
    /// reads them through a ResourceManager built from this type.
    /// </summary>
    class Mensagens
    {
    }
}
