using ResultadoEmpresarial;
using Xunit;

public class ConexaoPainelTests
{
    [Fact]
    public void BuscaServidorNamesTheServer()
    {
        Assert.Equal("PAINEL", new ConexaoPainel().buscaServidor());
    }
}
