/*
 * Base local del PDA, un archivo SQLite (DataLocal.db) en la carpeta del programa. Si el archivo
 * no existe se crea con DataLocal.sql, que se entrega junto al programa. Los catalogos se
 * devuelven como texto XmlSerializer de List<T>, como los da el servicio FarmaLogistic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Mono.Data.Sqlite;
using PL.Entities;

namespace PL_Data
{
    public class DataLocal
    {
        private string cadenaConexion;

        /// <summary>
        /// When DataLocal.db is absent, DataLocal.sql must be in rutaAplicacion or File.ReadAllText
        /// throws. Opening the connection creates the file, so the script runs only on a start
        /// where the file was missing.
        /// </summary>
        public DataLocal(string rutaAplicacion)
        {
            string archivo = Path.Combine(rutaAplicacion, "DataLocal.db");
            cadenaConexion = "Data Source=" + archivo + ";Version=3;";
            if (!File.Exists(archivo))
            {
                string esquema = File.ReadAllText(Path.Combine(rutaAplicacion, "DataLocal.sql"));
                using (SqliteConnection conexion = Abrir())
                using (SqliteCommand comando = new SqliteCommand(esquema, conexion))
                    comando.ExecuteNonQuery();
            }
        }

        private SqliteConnection Abrir()
        {
            SqliteConnection conexion = new SqliteConnection(cadenaConexion);
            conexion.Open();
            return conexion;
        }

        public String getZonas()
        {
            return SerializarZonas(Consultar("SELECT ID_ZONA, Z_DESC FROM ZONAS", null));
        }

        /// <summary>
        /// Only zones linked to the driver's chf_cod in ZONAS_CHOFER appear; a zone linked twice
        /// appears twice.
        /// </summary>
        public String getZonasChofer(String idChofer)
        {
            return SerializarZonas(Consultar("SELECT z.ID_ZONA, z.Z_DESC FROM ZONAS z INNER JOIN ZONAS_CHOFER zc ON zc.ID_ZONA = z.ID_ZONA WHERE zc.chf_cod = @valor", idChofer));
        }

        /// <summary>
        /// Matches on chf_cedula and may return an empty list or several drivers; an empty list
        /// still serializes to its root element.
        /// </summary>
        public String getChofer(String cedula)
        {
            List<Choferes> lista = new List<Choferes>();
            foreach (DataRow fila in Consultar("SELECT chf_cod, chf_nombre FROM CHOFERES WHERE chf_cedula = @valor", cedula).Rows)
                lista.Add(new Choferes { chf_cod = Convert.ToInt32(fila["chf_cod"]), chf_nombre = fila["chf_nombre"].ToString() });
            return Serializar(lista);
        }

        public String getPropietario(String cedula)
        {
            List<Propietarios> lista = new List<Propietarios>();
            foreach (DataRow fila in Consultar("SELECT p_cod, p_nombre FROM PROPIETARIOS WHERE chf_cedula = @valor", cedula).Rows)
                lista.Add(new Propietarios { p_cod = fila["p_cod"].ToString(), p_nombre = fila["p_nombre"].ToString() });
            return Serializar(lista);
        }

        public String getVehiculo(String cedula)
        {
            List<Vehiculos> lista = new List<Vehiculos>();
            foreach (DataRow fila in Consultar("SELECT v_cod, v_placa FROM VEHICULOS WHERE chf_cedula = @valor", cedula).Rows)
                lista.Add(new Vehiculos { v_cod = fila["v_cod"].ToString(), v_placa = fila["v_placa"].ToString() });
            return Serializar(lista);
        }

        public DataTable EjecutarSql(String consulta)
        {
            return Consultar(consulta, null);
        }

        /// <summary>
        /// En una transaccion borra de cada tabla de eliminar las guias que tiene (por g_cod) e
        /// inserta cada fila de cada tabla de guardar; si algo falla no queda nada cambiado.
        /// </summary>
        public String GuardarGuiaPDA(DataSet eliminar, DataSet guardar)
        {
            using (SqliteConnection conexion = Abrir())
            using (SqliteTransaction transaccion = conexion.BeginTransaction())
            {
                try
                {
                    foreach (DataTable tabla in eliminar.Tables)
                        foreach (DataRow fila in tabla.Rows)
                        {
                            // Reading the current values of a row marked Deleted throws, so for
                            // such rows g_cod is taken from the Original version.
                            object g_cod = fila.RowState == DataRowState.Deleted ? fila["g_cod", DataRowVersion.Original] : fila["g_cod"];
                            // The table name goes into the SQL text, so each DataTable must be
                            // named like a local table. A repeated g_cod simply deletes nothing
                            // the second time.
                            using (SqliteCommand comando = new SqliteCommand("DELETE FROM " + tabla.TableName + " WHERE g_cod = @g_cod", conexion, transaccion))
                            {
                                comando.Parameters.AddWithValue("@g_cod", g_cod);
                                comando.ExecuteNonQuery();
                            }
                        }

                    foreach (DataTable tabla in guardar.Tables)
                    {
                        List<String> columnas = new List<String>();
                        List<String> valores = new List<String>();
                        for (int i = 0; i < tabla.Columns.Count; i++)
                        {
                            columnas.Add(tabla.Columns[i].ColumnName);
                            valores.Add("@p" + i);
                        }
                        // The column list and placeholders follow the DataTable's column order.
                        // For example, columns g_cod, gd_cod and gd_valija give "(g_cod, gd_cod,
                        // gd_valija) VALUES (@p0, @p1, @p2)", and fila[i] binds to @pi by the same
                        // index.
                        string insertar = "INSERT INTO " + tabla.TableName + " (" + String.Join(", ", columnas.ToArray()) + ") VALUES (" + String.Join(", ", valores.ToArray()) + ")";
                        foreach (DataRow fila in tabla.Rows)
                            using (SqliteCommand comando = new SqliteCommand(insertar, conexion, transaccion))
                            {
                                for (int i = 0; i < tabla.Columns.Count; i++)
                                    comando.Parameters.AddWithValue("@p" + i, fila[i]);
                                comando.ExecuteNonQuery();
                            }
                    }

                    // Callers get "OK" only after Commit; any other text is an error message.
                    transaccion.Commit();
                    return "OK";
                }
                catch (Exception e)
                {
                    // Any failure in a delete or an insert lands here: everything done in the
                    // transaction is undone, and the exception message is returned instead of
                    // thrown.
                    transaccion.Rollback();
                    return e.Message;
                }
            }
        }

        private DataTable Consultar(String consulta, String valor)
        {
            using (SqliteConnection conexion = Abrir())
            using (SqliteCommand comando = new SqliteCommand(consulta, conexion))
            {
                // A null valor binds nothing, which is how getZonas and EjecutarSql run queries
                // that have no @valor.
                if (valor != null)
                    comando.Parameters.AddWithValue("@valor", valor);
                DataTable tabla = new DataTable();
                // Fill loads every row before the using blocks close the connection, so the
                // returned table works without it.
                new SqliteDataAdapter(comando).Fill(tabla);
                return tabla;
            }
        }

        private static String SerializarZonas(DataTable tabla)
        {
            List<Zonas> lista = new List<Zonas>();
            foreach (DataRow fila in tabla.Rows)
                lista.Add(new Zonas { ID_ZONA = Convert.ToInt32(fila["ID_ZONA"]), Z_DESC = fila["Z_DESC"].ToString() });
            return Serializar(lista);
        }

        private static String Serializar<T>(List<T> lista)
        {
            // A StringWriter reports UTF-16, so the XML declaration says utf-16. The root is the
            // XmlSerializer default for List<T>, such as ArrayOfZonas.
            StringWriter escritor = new StringWriter();
            new XmlSerializer(typeof(List<T>)).Serialize(escritor, lista);
            return escritor.ToString();
        }
    }
}
