/*
 * Plugs the shipping-group feature into the host's module system. The registrar passed to the
 * constructor is kept until Initialize runs. Initialize registers both controllers, the dialog
 * controller under IVersandgruppenDialogController, and the model. Shutdown does nothing. The
 * static Name identifies the module by a fixed string, and FileName by its assembly's path on
 * disk.
 */
using System.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Marktplatzverwaltung;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen
{
    public sealed class VersandgruppenModule : IModule
    {
        #region Fields

        private readonly ITypeRegistrar _typeRegistrar;

        #endregion

        #region Properties

        /// <summary>
        ///     The name of the module.
        /// </summary>
        public static string Name
        {
            // nameof resolves to the enclosing namespace segment and yields the plain string
            // "Versandgruppen".
            get { return nameof(Versandgruppen); }
        }

        /// <summary>
        ///     The filename of the module.
        /// </summary>
        public static string FileName
        {
            get { return typeof(VersandgruppenModule).Assembly.Location; }
        }

        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor of the PluginModule.
        /// </summary>
        public VersandgruppenModule(ITypeRegistrar typeRegistrar)
        {
            // Registration does not happen here; it waits until the host calls Initialize.
            _typeRegistrar = typeRegistrar;
        }

        #endregion

        #region Private Methods

        private void RegisterTypes(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterType<VersandgruppenController>();
            typeRegistrar.RegisterType<VersandgruppenListController>();
            // Resolving IVersandgruppenDialogController yields VersandgruppenDialogController,
            // whose constructor needs the VersandgruppenController registered above.
            typeRegistrar.RegisterType<IVersandgruppenDialogController, VersandgruppenDialogController>();

            typeRegistrar.RegisterType<VersandgruppenModel>();
        }

        #endregion

        #region Public methods

        /// <summary>
        ///     Initializes the module.
        /// </summary>
        public void Initialize()
        {
            RegisterTypes(_typeRegistrar);
        }

        /// <summary>
        ///     Uninitializes the module.
        /// </summary>
        public void Shutdown() { }

        #endregion
    }
}
