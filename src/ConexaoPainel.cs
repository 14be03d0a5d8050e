/*
 * Holds one SQL Server connection to the crm database on the PAINEL server. conectar opens it on
 * demand and desconectar closes it. buscaServidor reports the server name without any
 * named-instance suffix.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ResultadoEmpresarial
{
    public class ConexaoPainel
    {
        SqlConnection con = new SqlConnection();
        string Servidor, Banco;
        int encontroubanco = 0;
        bool banconuvem = false;
        string encontrou = "S";
        public ConexaoPainel()
        {
            try
            {
                con.ConnectionString = "Data Source = 'PAINEL'; Initial Catalog = 'crm'; User id=sa; Password=<password>; Min Pool Size=5;Max Pool Size=250; Connect Timeout=20";
                Servidor = con.DataSource;
            }
            catch (Exception e)
            {

            }
        }
        public SqlConnection conectar()
        {
            // Opening only when closed lets callers call conectar repeatedly and share the same
            // open connection object.
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();

            }
            return con;


        }
        public void desconectar()
        {
            if (con.State == System.Data.ConnectionState.Open)
            {
                con.Close();

            }

        }
        public string buscaServidor()
        {
            // Cuts at the last backslash, so "HOST\INST" gives "HOST". A name without a backslash,
            // or one starting with it, is returned unchanged.
            int barra = Servidor.LastIndexOf('\\');
            if (barra > 0)
                return Servidor.Remove(barra, Servidor.Length - barra);
            else
                return Servidor;
        }
    }
}
