/*
 * Unit tests pin down ConexaoPainel: buscaServidor reports "PAINEL", repeated conectar calls share
 * one open connection, and desconectar closes it.
 */
using System.Data;
using ResultadoEmpresarial;
using Xunit;

public class ConexaoPainelTests
{
    [Fact]
    public void BuscaServidorNamesTheServer()
    {
        Assert.Equal("PAINEL", new ConexaoPainel().buscaServidor());
    }
    [Fact]
    public void ConectarOpensOneConnection()
    {
        var painel = new ConexaoPainel();
        // Getting the same reference back shows conectar reuses one connection instead of creating
        // a new one each call.
        Assert.Same(painel.conectar(), painel.conectar());
        Assert.Equal(ConnectionState.Open, painel.conectar().State);
    }
    [Fact]
    public void DesconectarClosesTheConnection()
    {
        var painel = new ConexaoPainel();
        // Calling desconectar before any conectar, and twice afterward, must not throw.
        painel.desconectar();
        var con = painel.conectar();
        painel.desconectar();
        painel.desconectar();
        Assert.Equal(ConnectionState.Closed, con.State);
    }
}
