/*
 * Hands out one shared instance per data-access type, created lazily on first request. Each getter
 * checks its own static field, builds the object from the connection string passed on that first
 * call, and returns the same object on every later call. Later connection arguments are not used,
 * so the first caller's string decides the database for the rest of the process. Nothing here
 * resets the fields.
 */
namespace NotaDeEntrega.DA
{
    using NotaDeEntrega.DA.DA;

    public class SqlFactoryDA
    {
        /// <summary>
        /// Stays null until getPlantillaDA first runs; each field below follows the same pattern.
        /// </summary>
        private static PlantillaDA _PlantillaDA;

        /// <summary>
        /// Example: getPlantillaDA("A") followed by getPlantillaDA("B") returns the object built
        /// with "A" both times.
        /// </summary>
        public static PlantillaDA getPlantillaDA(string connection)
        {
            if (_PlantillaDA == null)
            {
                _PlantillaDA = new PlantillaDA(connection);
            }

            return _PlantillaDA;
        }


        private static UpdateDA _updateDA;

        public static UpdateDA getUpdateDA(string connection)
        {
            if (_updateDA == null)
            {
                _updateDA = new UpdateDA(connection);
            }

            return _updateDA;
        }


        private static CarpetasDA _carpetaDA;

        public static CarpetasDA getCarpetaDA(string connection)
        {
            if (_carpetaDA == null)
            {
                _carpetaDA = new CarpetasDA(connection);
            }

            return _carpetaDA;
        }

        /// <summary>
        /// CarpetaSintiaDA is cached separately from CarpetasDA, so each keeps its own instance and
        /// its own first-call connection string.
        /// </summary>
        private static CarpetaSintiaDA _CarpetaSintiaDA;

        public static CarpetaSintiaDA getCarpetaSintiaDA(string connection)
        {
            if (_CarpetaSintiaDA == null)
            {
                _CarpetaSintiaDA = new CarpetaSintiaDA(connection);
            }

            return _CarpetaSintiaDA;
        }


        private static InternosDA _internosDA;

        public static InternosDA getInternosDA(string connection)
        {
            if (_internosDA == null)
            {
                _internosDA = new InternosDA(connection);
            }

            return _internosDA;
        }

        private static ClientesDA _clienteDA;

        /// <summary>
        /// The getter name drops the plural of the type it returns, ClientesDA; getCarpetaDA does
        /// the same for CarpetasDA.
        /// </summary>
        public static ClientesDA getClienteDA(string connection)
        {
            if (_clienteDA == null)
            {
                _clienteDA = new ClientesDA(connection);
            }

            return _clienteDA;
        }

        private static DomiciliosDA _domicilioDA;

        public static DomiciliosDA getDomiciliosDA(string connection)
        {
            if (_domicilioDA == null)
            {
                _domicilioDA = new DomiciliosDA(connection);
            }

            return _domicilioDA;
        }

        private static TransportistasDA _transportistasDA;

        public static TransportistasDA getTransportistasDA(string connection)
        {
            if (_transportistasDA == null)
            {
                _transportistasDA = new TransportistasDA(connection);
            }

            return _transportistasDA;
        }

        private static GuardarDA _guardarDA;

        public static GuardarDA getGuardarDA(string connection)
        {
            if (_guardarDA == null)
            {
                _guardarDA = new GuardarDA(connection);
            }

            return _guardarDA;
        }

        private static HistoricoDA _historicoDA;

        public static HistoricoDA getHistoricoDA(string connection)
        {
            if (_historicoDA == null)
            {
                _historicoDA = new HistoricoDA(connection);
            }

            return _historicoDA;
        }
        
    }
}
