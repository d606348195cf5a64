/*
 * Translates interface strings, which are keyed by their Spanish wording, into English, German,
 * Turkish or Russian and writes the results into a WPF visual tree. Text first turns whatever
 * string it gets, whether Spanish, English or an earlier translation, back into its Spanish key
 * through CanonicalSpanish. It then looks that key up in the table for the language in Loc.I.Lang,
 * falling back to English and then to the key itself. Apply walks a tree with an explicit stack
 * and passes each text-bearing property through Text, so it can run again after every language
 * switch. All tables are built once, when the type initializes.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using OptimizadorGamer.Controls;

namespace OptimizadorGamer;

/// <summary>
/// A static helper with no state besides its lookup tables, which the type initializer fills and
/// the code here only reads afterwards. Every lookup is ordinal, so keys and incoming text must
/// match character for character, including case, accents, edge spaces and the difference between
/// three dots and the single "…" character.
/// </summary>
public static class UiLocalization
{
    /// <summary>
    /// Supported languages as lower-case two-letter codes. LanguageFor returns one of these or
    /// "en", which gives the values that Text's switch on Loc.I.Lang expects. Text has tables for
    /// "de", "tr" and "ru", shows keys unchanged for "es", and treats "en" like any code it does
    /// not list. A code added here also needs its own table and switch arm in Text, or it takes the
    /// default arm and renders in English.
    /// </summary>
    public static readonly string[] LanguageCodes = ["es", "en", "de", "tr", "ru"];

    /// <summary>
    /// Picks the UI language for a culture: its two-letter ISO name, lower-cased, if that is one of
    /// LanguageCodes, else "en". For example de-AT gives "de" and ru-RU gives "ru", while fr-FR
    /// gives "fr", which is not listed, so the result is "en". Only the language part of the
    /// culture matters, never its region.
    /// </summary>
    public static string LanguageFor(CultureInfo culture)
    {
        var language = culture.TwoLetterISOLanguageName.ToLowerInvariant();
        // Enumerable.Contains with an ordinal comparer is an exact match against the five codes,
        // which works because both sides are lower case. A miss always falls back to "en", never
        // to Spanish.
        return LanguageCodes.Contains(language, StringComparer.Ordinal) ? language : "en";
    }

    /// <summary>
    /// The display form of a code is just the code upper-cased, so "tr" becomes "TR". No check
    /// against LanguageCodes is made, so any string comes back upper-cased, and a null argument
    /// throws NullReferenceException.
    /// </summary>
    public static string LanguageCode(string language) => language.ToUpperInvariant();

    /// <summary>
    /// Gives the native name of each supported language. The discard arm also matches null, so an
    /// unknown code or null gives "Español"; this fallback is Spanish, while LanguageFor falls back
    /// to "en". Passing one of these names through Text leaves it unchanged in every language.
    /// "Español" and "English" are English-table keys that map to themselves, and the other three
    /// are in no table.
    /// </summary>
    public static string LanguageName(string language) => language switch
    {
        "es" => "Español",
        "en" => "English",
        "de" => "Deutsch",
        "tr" => "Türkçe",
        "ru" => "Русский",
        _ => "Español"
    };

    /// <summary>
    /// Main Spanish-to-English table, keyed by the exact Spanish text shown in the UI.
    /// CanonicalSpanish treats its keys as Spanish source text, and EnglishText looks here before
    /// MoreEnglish. Some entries map a string to itself, such as "Normal"; they still matter,
    /// because being a key makes CanonicalSpanish return that text untouched instead of searching
    /// translated values. Keys such as "Lectura ", "· cada " and " s" are fragments whose edge
    /// spaces are part of the key, so trimming one would stop it from matching. The index
    /// initializer calls the indexer, so a repeated key would silently keep the later value rather
    /// than throw.
    /// </summary>
    private static readonly Dictionary<string, string> English = new(StringComparer.Ordinal)
    {
        ["Inicio"] = "Home",
        ["Rendimiento"] = "Performance",
        ["Juegos"] = "Games",
        ["Sistema"] = "System",
        ["Optimización"] = "Optimization",
        ["Limpieza"] = "Cleanup",
        ["Herramientas"] = "Tools",
        ["Ajustes"] = "Settings",
        ["HyperBoost"] = "HyperBoost",
        ["Powered by Rentarex Team"] = "Powered by Rentarex Team",
        ["RENTAREX TEAM"] = "RENTAREX TEAM",
        ["Buscar herramientas, ajustes..."] = "Search tools, settings...",
        ["No se encontraron herramientas."] = "No tools found.",
        ["Usuario"] = "User",
        ["Administrador"] = "Administrator",
        ["Bienvenido de nuevo"] = "Welcome back",
        ["Tu PC al máximo "] = "Your PC at peak ",
        ["rendimiento"] = "performance",
        ["Supervisa, optimiza y mejora tu equipo desde un solo lugar."] = "Monitor, optimize, and improve your PC in one place.",
        ["Modo Juego"] = "Game Mode",
        ["Activa alto rendimiento y optimiza la memoria RAM. Al desactivarlo, restaura el plan anterior."] = "Enables high performance and optimizes RAM. Turning it off restores your previous power plan.",
        ["Desactivado"] = "Off",
        ["Memoria RAM"] = "RAM",
        ["Almacenamiento"] = "Storage",
        ["Optimización rápida"] = "Quick optimization",
        ["El perfil activo se lee directamente de Windows."] = "The active profile is read directly from Windows.",
        ["Alto rendimiento"] = "High performance",
        ["Más respuesta y consumo"] = "More responsiveness and power use",
        ["Equilibrado"] = "Balanced",
        ["Rendimiento y eficiencia"] = "Performance and efficiency",
        ["Modo ahorro"] = "Power saver",
        ["Menor consumo de energía"] = "Lower power use",
        ["Optimizar juego"] = "Optimize game",
        ["Elegir proceso y prioridad"] = "Choose a process and priority",
        ["Herramientas principales"] = "Main tools",
        ["Acciones para preparar tu próxima partida."] = "Actions to prepare for your next game.",
        ["Optimizar sistema"] = "Optimize system",
        ["Revisar acciones disponibles"] = "Review available actions",
        ["Limpiar archivos"] = "Clean files",
        ["Próximamente"] = "Coming soon",
        ["La limpieza de archivos todavía no está disponible."] = "File cleanup is not available yet.",
        ["Gestionar inicio"] = "Manage startup",
        ["Abrir ajustes de Windows"] = "Open Windows Settings",
        ["Abrir Configuración de Windows"] = "Open Windows Settings",
        ["Optimizar memoria"] = "Optimize memory",
        ["Revisar limpieza de RAM"] = "Review RAM cleanup",
        ["Servicios de Windows"] = "Windows services",
        ["Servicios"] = "Services",
        ["Abrir consola de servicios"] = "Open the Services console",
        ["Abrir consola de servicios de Windows"] = "Open the Windows Services console",
        ["Más herramientas"] = "More tools",
        ["Explorar utilidades"] = "Explore utilities",
        ["Estado del sistema"] = "System status",
        ["Observaciones basadas en las lecturas actuales."] = "Notes based on current readings.",
        ["Leyendo el equipo…"] = "Reading system…",
        ["El diagnóstico aparecerá al recibir la primera muestra."] = "Diagnostics appear after the first sample.",
        ["Revisar optimización"] = "Review optimization",
        ["Juegos detectados"] = "Detected games",
        ["Ver todos"] = "View all",
        ["Bibliotecas locales de Steam · sin portadas descargadas"] = "Local Steam libraries · no downloaded artwork",
        ["Buscando juegos instalados…"] = "Searching for installed games…",
        ["Steam · instalado"] = "Steam · installed",
        ["Ver proceso"] = "View process",
        ["Todavía no se han detectado juegos en las bibliotecas locales de Steam. Puedes elegir un proceso en Juegos."] = "No games were found in local Steam libraries. You can choose a process under Games.",
        ["Pausar gráficas"] = "Pause charts",
        ["Reanudar gráficas"] = "Resume charts",
        ["Últimas 60 lecturas · valores reales en porcentaje"] = "Last 60 readings · actual percentage values",
        ["CPU · esperando lectura"] = "CPU · waiting for readings",
        ["GPU · esperando lectura"] = "GPU · waiting for readings",
        ["RAM · esperando lectura"] = "RAM · waiting for readings",
        ["Disco · espacio ocupado"] = "Disk · space used",
        ["CPU · uso por procesador lógico"] = "CPU · usage per logical processor",
        ["La saturación de un hilo por sí sola no confirma un cuello de botella."] = "A saturated thread alone does not confirm a bottleneck.",
        ["Buscar juegos y procesos"] = "Find games and processes",
        ["Prioridad para procesos en ejecución. Los juegos instalados se detectan en bibliotecas locales de Steam."] = "Set priority for running processes. Installed games are detected in local Steam libraries.",
        ["Biblioteca instalada de Steam"] = "Installed Steam library",
        ["Filtrar por nombre de proceso"] = "Filter by process name",
        ["No se encontraron procesos para este filtro."] = "No processes match this filter.",
        ["Prioridad del proceso"] = "Process priority",
        ["Por encima de normal"] = "Above normal",
        ["Alta"] = "High",
        ["Aplicar al proceso"] = "Apply to process",
        ["La prioridad se aplica durante la sesión del proceso. Selecciona Normal para restablecerla."] = "Priority applies while the process is running. Choose Normal to restore it.",
        ["Normal"] = "Normal",
        ["Información del equipo sin nombre de usuario, número de serie ni rutas personales."] = "System information without usernames, serial numbers, or personal paths.",
        ["Detectando hardware…"] = "Detecting hardware…",
        ["Esperando sensores"] = "Waiting for sensors",
        ["Unidad del monitor"] = "Monitor drive",
        ["Seleccionar unidad"] = "Select drive",
        ["La tarjeta de almacenamiento muestra espacio ocupado, no actividad del disco."] = "Storage shows used space, not disk activity.",
        ["Copiar diagnóstico"] = "Copy diagnostics",
        ["Exportar diagnóstico"] = "Export diagnostics",
        ["Actualizar lecturas"] = "Refresh readings",
        ["Revisa las operaciones antes de aplicar cambios a Windows."] = "Review operations before applying changes to Windows.",
        ["Perfiles de energía"] = "Power plans",
        ["Consultando el plan activo…"] = "Checking active power plan…",
        ["Restaurar plan anterior"] = "Restore previous plan",
        ["Alto rendimiento puede aumentar consumo y temperatura. La disponibilidad depende de Windows y del fabricante."] = "High performance may increase power use and temperature. Availability depends on Windows and your manufacturer.",
        ["Vista previa de optimización"] = "Optimization preview",
        ["Activar alto rendimiento (reversible)"] = "Enable high performance (reversible)",
        ["Vaciar working sets · puede causar recargas de memoria"] = "Empty working sets · may cause memory reloads",
        ["Purgar caché standby · requiere privilegios"] = "Purge standby cache · requires administrator access",
        ["Revisar y aplicar selección"] = "Review and apply selection",
        ["Registro de operaciones"] = "Operation log",
        ["Aplicaciones en segundo plano. Guarda tu trabajo antes de cerrar procesos."] = "Background applications. Save your work before closing processes.",
        ["Buscar aplicaciones"] = "Find applications",
        ["Revisar y cerrar seleccionados"] = "Review and close selected",
        ["No hay aplicaciones de la lista de limpieza en ejecución."] = "No cleanup-list applications are running.",
        ["Cierre de aplicaciones en segundo plano"] = "Close background applications",
        ["Utilidades existentes y accesos a funciones de Windows."] = "Available utilities and Windows features.",
        ["Consultar uso y liberar bajo demanda"] = "View usage and free memory on demand",
        ["Programas de inicio"] = "Startup apps",
        ["Configurar posición, opacidad y FPS"] = "Configure position, opacity, and FPS",
        ["Memoria del sistema"] = "System memory",
        ["Liberar memoria no garantiza una mejora de FPS. Windows puede volver a utilizarla."] = "Freeing memory does not guarantee higher FPS. Windows may use it again.",
        ["Vaciar working sets de procesos"] = "Empty process working sets",
        ["Purgar lista standby"] = "Purge standby list",
        ["Revisar y liberar memoria"] = "Review and free memory",
        ["Monitorización, privilegios y overlay."] = "Monitoring, permissions, and overlay.",
        ["Preferencias"] = "Preferences",
        ["Actualizar sensores cada"] = "Refresh sensors every",
        ["1 segundo"] = "1 second",
        ["2 segundos"] = "2 seconds",
        ["5 segundos"] = "5 seconds",
        ["Idioma de mensajes"] = "Interface language",
        ["Español"] = "Español",
        ["English"] = "English",
        ["La interfaz permanece en español. El idioma seleccionado se aplica a los mensajes heredados de las operaciones."] = "The interface language follows Windows. Spanish is used for Spanish systems; English is used for all other languages.",
        ["Overlay en juego"] = "In-game overlay",
        ["OSD integrado en juego"] = "Built-in in-game OSD",
        ["HyperBoost dibuja un HUD compacto de texto sin instalar programas adicionales. Para verlo sobre un juego usa modo ventana sin bordes. Windows oculta overlays de escritorio en pantalla completa exclusiva; FPS requiere ejecutar HyperBoost como administrador."] = "HyperBoost provides a compact text HUD without additional software. Use borderless windowed mode to see it over a game. Windows hides desktop overlays in exclusive fullscreen; FPS requires running HyperBoost as administrator.",
        ["Activar OSD de HyperBoost"] = "Enable HyperBoost OSD",
        ["Configurar OSD compacto, posición y opacidad"] = "Configure compact OSD, position, and opacity",
        ["Mostrar overlay"] = "Show overlay",
        ["Superior izquierda"] = "Top left",
        ["Superior derecha"] = "Top right",
        ["Inferior izquierda"] = "Bottom left",
        ["Inferior derecha"] = "Bottom right",
        ["Opacidad"] = "Opacity",
        ["Privilegios"] = "Permissions",
        ["Puedes consultar el equipo como usuario. Algunas acciones y sensores requieren ejecutar como administrador."] = "You can view system information as a standard user. Some actions and sensors require administrator access.",
        ["Reiniciar como administrador"] = "Restart as administrator",
        ["Archivos temporales · Próximamente. Esta vista solo cierra las aplicaciones que selecciones."] = "Temporary files · Coming soon. This page only closes selected applications.",
        ["No disponible"] = "Unavailable",
        ["Esperando lectura"] = "Waiting for readings",
        ["Inicializando servicios…"] = "Starting services…",
        ["Frecuencia no disponible"] = "Frequency unavailable",
        ["Temperatura no disponible"] = "Temperature unavailable",
        ["Plan activo en Windows: "] = "Active Windows power plan: ",
        ["Modo Juego activado"] = "Game Mode enabled",
        ["No se pudo leer la biblioteca local. Intenta buscar de nuevo."] = "Could not read the local library. Try searching again.",
        ["No se pudo completar la detección: "] = "Detection failed: ",
        ["Lectura "] = "Reading ",
        ["· cada "] = "· every ",
        [" s"] = " s",
        ["Activar alto rendimiento"] = "Enable high performance",
        ["Autodetectado"] = "Detected automatically",
        ["Buscar actualización"] = "Check for updates",
        ["Actualizar ahora"] = "Update now",
        ["URL del manifiesto de Rentarex (HTTPS)"] = "Rentarex update manifest URL (HTTPS)",
        ["Guardar URL"] = "Save URL",
        ["No hay actualización configurada"] = "No update feed configured",
        ["Aplicaciones instaladas"] = "Installed apps",
        ["Buscar aplicaciones instaladas..."] = "Search installed apps...",
        ["Desinstalar seleccionada"] = "Uninstall selected",
        ["Actualizar lista"] = "Refresh list",
        ["Cachés y archivos temporales"] = "Caches and temporary files",
        ["Calcular tamaño"] = "Scan sizes",
        ["Eliminar selección"] = "Delete selected",
        ["Selecciona cachés para eliminar archivos temporales y de sombreadores regenerables."] = "Select caches to delete temporary and regenerable shader files.",
        ["No se encontraron aplicaciones instaladas compatibles con desinstalación."] = "No uninstallable installed apps were found."
    };

    /// <summary>
    /// Second Spanish-to-English table. EnglishText reads it only when English lacks a key, so a
    /// key present in both, like "Overlay en juego", takes its value from English. It is
    /// concatenated after English when EnglishToSpanish is built. CanonicalSpanish recognizes its
    /// keys as Spanish too, so its entries survive a round trip. For example, "Actualizar" shows as
    /// "Refresh" under English and as "Aktualisieren" under German, and either form maps back to
    /// "Actualizar".
    /// </summary>
    private static readonly Dictionary<string, string> MoreEnglish = new(StringComparer.Ordinal)
    {
        ["Revisar temporales y cachés"] = "Review temporary files and caches.",
        ["Detectar juego y priorizar"] = "Detect game and raise priority",
        ["Actualizar"] = "Refresh",
        ["Prioridad para procesos en ejecución. Activa el juego y vuelve aquí para detectarlo."] = "Set priority for running processes. Activate the game, then return here to detect it.",
        ["Overlay en juego"] = "In-game overlay",
        ["HUD integrado con FPS, frametimes y sensores de HyperBoost. Para verlo sobre un juego usa modo ventana sin bordes."] = "Built-in HUD with FPS, frametimes, and HyperBoost sensors. Use borderless windowed mode to see it over a game.",
        ["Lectura de sensores"] = "Sensor readings",
        ["HyperBoost mide CPU, GPU y memoria con sus propios sensores integrados. La lectura de FPS usa eventos de Windows y requiere ejecutar como administrador."] = "HyperBoost reads CPU, GPU, and memory using its built-in sensors. FPS readings use Windows events and require administrator access.",
        ["Consulta los programas registrados en Windows y abre su desinstalador con confirmación."] = "View programs registered in Windows and open their uninstaller after confirmation.",
        ["Cargando programas…"] = "Loading programs…",
        ["Detectado por Windows"] = "Detected by Windows",
        ["El idioma se detecta desde Windows al iniciar; también puedes elegirlo aquí."] = "HyperBoost detects your Windows language at startup; you can also choose one here.",
        ["El idioma se detecta al iniciar: español si Windows está en español; inglés para los demás idiomas."] = "Language is detected at startup: Spanish when Windows is set to Spanish; English for all other languages.",
        ["Conecta un manifiesto HTTPS alojado en Rentarex para comprobar y verificar nuevas versiones."] = "Connect a Rentarex-hosted HTTPS manifest to check for and verify new versions.",
        ["Aplicaciones en segundo plano"] = "Background apps",
        ["Guarda tu trabajo antes de cerrar procesos. Si una aplicación no responde, puede finalizarse."] = "Save your work before closing processes. An unresponsive app may be terminated.",
        ["Calcula el tamaño para ver qué puede eliminarse."] = "Scan sizes to see what can be removed.",
        ["El idioma de la interfaz"] = "Interface language",
        ["No se pudo leer la lista de aplicaciones instaladas."] = "Could not read the installed apps list.",
        ["Selecciona las cachés que quieres eliminar."] = "Select the caches you want to delete.",
        ["Temporales del usuario"] = "User temporary files",
        ["Archivos temporales de tu cuenta de Windows."] = "Temporary files for your Windows account.",
        ["Temporales de Windows"] = "Windows temporary files",
        ["Archivos temporales del sistema; algunos pueden requerir permisos elevados."] = "System temporary files; some may require administrator access.",
        ["Caché de sombreadores DirectX"] = "DirectX shader cache",
        ["Caché de sombreadores que Windows y los juegos pueden regenerar."] = "Shader cache that Windows and games can rebuild.",
        ["Caché de NVIDIA"] = "NVIDIA cache",
        ["Caché gráfica NVIDIA DirectX/OpenGL regenerable."] = "Regenerable NVIDIA DirectX/OpenGL graphics cache.",
        ["Caché OpenGL NVIDIA"] = "NVIDIA OpenGL cache",
        ["Caché OpenGL regenerable del controlador NVIDIA."] = "Regenerable NVIDIA driver OpenGL cache.",
        ["Caché gráfica AMD"] = "AMD graphics cache",
        ["Caché de sombreadores regenerable del controlador AMD."] = "Regenerable AMD driver shader cache.",
        ["Selecciona una aplicación instalada."] = "Select an installed app.",
        ["Desinstalar aplicación"] = "Uninstall app",
        ["Abrir el desinstalador registrado de"] = "Open the registered uninstaller for",
        ["Windows puede pedir confirmación en su desinstalador."] = "Windows may ask for confirmation in its uninstaller.",
        ["Desinstalador abierto para"] = "Uninstaller opened for",
        ["Windows no inició el desinstalador."] = "Windows did not start the uninstaller.",
        ["No se encontraron carpetas temporales o cachés de sombreadores compatibles."] = "No supported temporary or shader cache folders were found.",
        ["Análisis completado"] = "Scan complete",
        ["archivos"] = "files",
        ["Error al analizar cachés"] = "Cache scan failed",
        ["Actualizaciones"] = "Updates",
        ["Actualizar procesos"] = "Refresh processes",
        ["Elige las ubicaciones que quieras revisar. Solo se borran archivos dentro de las carpetas temporales y cachés listadas."] = "Choose locations to scan. Only files inside the listed temporary and cache folders are removed.",
        ["Limpia temporales y cachés regenerables; administra también las aplicaciones en segundo plano."] = "Clean temporary files and rebuildable caches; manage background apps too.",
        ["Idioma de la interfaz"] = "Interface language",
        ["Listo. Las operaciones muestran aquí su resultado real."] = "Ready. Operation results will appear here.",
        ["Selecciona una operación para revisar sus efectos antes de continuar."] = "Select an operation to review its effects before continuing.",
        ["Selecciona una o más ubicaciones de caché."] = "Select one or more cache locations first.",
        ["Solo se eliminarán archivos dentro de las carpetas temporales y cachés seleccionadas. Se omitirán archivos bloqueados."] = "Only files inside the selected temporary/cache folders will be removed. Locked files will be skipped.",
        ["archivos eliminados"] = "files removed",
        ["omitidos/con error"] = "skipped/failed",
        ["Manifiesto guardado. Ya puedes buscar una versión."] = "Update feed saved. You can check for a version now.",
        ["URL de actualización no válida"] = "Invalid update URL",
        ["No hay una URL de actualizaciones configurada. Introduce la URL HTTPS proporcionada por Rentarex."] = "No update feed configured. Enter the HTTPS URL provided by Rentarex.",
        ["Buscando actualizaciones…"] = "Checking for updates…",
        ["Versión disponible"] = "Version available",
        ["Ya tienes la versión más reciente."] = "You already have the latest version.",
        ["Error al buscar actualizaciones"] = "Update check failed",
        ["Versión"] = "Version",
        ["El instalador se descargará y verificará antes de abrirse."] = "The setup file will be downloaded and verified before it opens.",
        ["Instalar actualización"] = "Install update",
        ["Descargando y verificando instalador…"] = "Downloading and verifying installer…",
        ["Error al descargar actualización"] = "Update download failed",
        ["No se pudo iniciar el instalador"] = "Could not start setup",
        ["Instalador iniciado. HyperBoost se cerrará para completar la actualización."] = "Setup started. Closing HyperBoost for the update.",
        ["FPS EN VIVO"] = "LIVE FPS",
        ["ESPERANDO"] = "WAITING",
        ["EN VIVO"] = "LIVE",
        ["ADMIN"] = "ADMIN",
        ["SIN FPS"] = "NO FPS",
        ["Esperando un juego en primer plano"] = "Waiting for a game in the foreground",
        ["FPS medidos en el proceso en primer plano"] = "FPS measured from the foreground process",
        ["Requiere permisos de administrador"] = "Administrator access required",
        ["FPS requiere permisos de administrador"] = "FPS requires administrator access",
        ["FPS mediante ETW"] = "FPS via ETW",
        ["FPS no disponible (ETW)"] = "FPS unavailable (ETW)",
        ["REQUIERE ADMIN"] = "ADMIN REQUIRED",
        ["NO DISPONIBLE"] = "UNAVAILABLE",
        ["Reinicia HyperBoost como administrador para leer los FPS."] = "Restart HyperBoost as administrator to read FPS.",
        ["El overlay sigue el monitor de la ventana activa. Funciona mejor en ventana sin bordes; FPS y temperaturas pueden requerir administrador. En pantalla completa exclusiva puede quedar oculto."] = "The overlay follows the active window's monitor. Borderless windowed mode works best; FPS and temperatures may require administrator access. It may be hidden in exclusive fullscreen.",
        ["Overlay activo · CPU, GPU y RAM según sensores · "] = "Overlay active · CPU, GPU, and RAM from sensors · ",
        ["No se pudo iniciar el overlay: "] = "Could not start overlay: ",
        ["Ejecutando como administrador"] = "Running as administrator",
        ["Cuenta de Windows"] = "Windows account",
        ["La URL debe ser absoluta y usar HTTPS."] = "The URL must be absolute and use HTTPS.",
        ["El manifiesto supera el tamaño permitido."] = "The manifest exceeds the allowed size.",
        ["El campo version del manifiesto no es válido."] = "The manifest version field is invalid.",
        ["El enlace de descarga no es válido."] = "The download link is invalid.",
        ["El instalador debe descargarse mediante HTTPS."] = "The installer must be downloaded over HTTPS.",
        ["El SHA-256 del manifiesto no es válido."] = "The manifest SHA-256 is invalid.",
        ["Las notas de la versión superan el tamaño permitido."] = "The release notes exceed the allowed size.",
        ["El instalador supera el tamaño permitido."] = "The installer exceeds the allowed size.",
        ["El SHA-256 del instalador no coincide; se canceló la actualización."] = "The installer SHA-256 does not match; the update was cancelled.",
        ["El manifiesto redirigió a una conexión que no usa HTTPS."] = "The manifest redirected to a connection that does not use HTTPS.",
        ["La descarga redirigió a una conexión que no usa HTTPS."] = "The download redirected to a connection that does not use HTTPS."
    };

    /// <summary>
    /// Spanish-to-German table. It holds only part of the keys, and Text sends any missing key to
    /// EnglishText, so a German user sees English for those, or the Spanish key if no English entry
    /// exists either. It also has keys found in neither English table, such as "Ubicación" and
    /// "Desbloquear para arrastrar", which therefore stay in Spanish under English. Beyond serving
    /// Text, its key set steers EnglishToSpanish, so adding or removing a German key can change
    /// which Spanish key an English string maps back to.
    /// </summary>
    private static readonly Dictionary<string, string> German = new(StringComparer.Ordinal)
    {
        ["El idioma se detecta desde Windows al iniciar; también puedes elegirlo aquí."] = "HyperBoost erkennt beim Start die Windows-Sprache. Du kannst sie hier ändern.",
        ["Inicio"] = "Startseite",
        ["Rendimiento"] = "Leistung",
        ["Juegos"] = "Spiele",
        ["Sistema"] = "System",
        ["Optimización"] = "Optimierung",
        ["Limpieza"] = "Bereinigung",
        ["Herramientas"] = "Werkzeuge",
        ["Ajustes"] = "Einstellungen",
        ["Buscar herramientas, ajustes..."] = "Tools und Einstellungen suchen…",
        ["Usuario"] = "Benutzer",
        ["Administrador"] = "Administrator",
        ["Bienvenido de nuevo"] = "Willkommen zurück",
        ["Tu PC al máximo "] = "Dein PC mit maximaler ",
        ["rendimiento"] = "Leistungsfähigkeit",
        ["Supervisa, optimiza y mejora tu equipo desde un solo lugar."] = "Überwache und optimiere deinen PC an einem Ort.",
        ["Modo Juego"] = "Spielmodus",
        ["Desactivado"] = "Aus",
        ["Memoria RAM"] = "Arbeitsspeicher",
        ["Almacenamiento"] = "Speicherplatz",
        ["Optimización rápida"] = "Schnelloptimierung",
        ["Alto rendimiento"] = "Höchstleistung",
        ["Equilibrado"] = "Ausbalanciert",
        ["Modo ahorro"] = "Energiesparen",
        ["Optimizar juego"] = "Spiel optimieren",
        ["Limpiar archivos"] = "Dateien bereinigen",
        ["Revisar temporales y cachés"] = "Temporäre Dateien und Caches prüfen",
        ["Estado del sistema"] = "Systemstatus",
        ["Revisar optimización"] = "Optimierung prüfen",
        ["Juegos detectados"] = "Erkannte Spiele",
        ["Ver todos"] = "Alle anzeigen",
        ["Pausar gráficas"] = "Diagramme pausieren",
        ["Reanudar gráficas"] = "Diagramme fortsetzen",
        ["Buscar juegos y procesos"] = "Spiele und Prozesse suchen",
        ["Detectar juego y priorizar"] = "Spiel erkennen und Priorität erhöhen",
        ["Actualizar"] = "Aktualisieren",
        ["Prioridad del proceso"] = "Prozesspriorität",
        ["Por encima de normal"] = "Über normal",
        ["Alta"] = "Hoch",
        ["Aplicar al proceso"] = "Auf Prozess anwenden",
        ["Normal"] = "Normal",
        ["Biblioteca instalada de Steam"] = "Installierte Steam-Bibliothek",
        ["Filtrar por nombre de proceso"] = "Nach Prozessnamen filtern",
        ["Copiar diagnóstico"] = "Diagnose kopieren",
        ["Exportar diagnóstico"] = "Diagnose exportieren",
        ["Actualizar lecturas"] = "Messwerte aktualisieren",
        ["Perfiles de energía"] = "Energieprofile",
        ["Herramientas principales"] = "Wichtige Werkzeuge",
        ["Aplicaciones en segundo plano"] = "Hintergrundanwendungen",
        ["Cachés y archivos temporales"] = "Caches und temporäre Dateien",
        ["Calcular tamaño"] = "Größe berechnen",
        ["Eliminar selección"] = "Auswahl löschen",
        ["Revisar y cerrar seleccionados"] = "Ausgewählte prüfen und schließen",
        ["Aplicaciones instaladas"] = "Installierte Apps",
        ["Desinstalar seleccionada"] = "Ausgewählte deinstallieren",
        ["Actualizar lista"] = "Liste aktualisieren",
        ["Preferencias"] = "Präferenzen",
        ["Actualizar sensores cada"] = "Sensoren aktualisieren alle",
        ["1 segundo"] = "1 Sekunde",
        ["2 segundos"] = "2 Sekunden",
        ["5 segundos"] = "5 Sekunden",
        ["Overlay en juego"] = "In-Game-Overlay",
        ["Lectura de sensores"] = "Sensorwerte",
        ["Activar OSD de HyperBoost"] = "HyperBoost-OSD aktivieren",
        ["Pantalla / Monitor"] = "Bildschirm / Monitor",
        ["Ubicación"] = "Position",
        ["Opacidad"] = "Deckkraft",
        ["Desbloquear para arrastrar"] = "Zum Verschieben entsperren",
        ["Aislamiento del núcleo (Windows)"] = "Kernisolierung (Windows)",
        ["Frame Generation"] = "Frame Generation",
        ["Paquete y juego"] = "Paket und Spiel",
        ["Tecnología"] = "Technologie",
        ["Carpeta del juego (contiene su .exe)"] = "Spielordner (enthält die EXE-Datei)",
        ["Carpeta del paquete anterior o paquete de confianza"] = "Ordner des alten Pakets oder eines vertrauenswürdigen Pakets",
        ["Importar carpeta…"] = "Ordner importieren…",
        ["Elegir carpeta…"] = "Ordner auswählen…",
        ["Instalación reversible"] = "Umkehrbare Installation",
        ["Instalar en el juego"] = "Im Spiel installieren",
        ["Restaurar originales"] = "Originale wiederherstellen",
        ["Buscar actualización"] = "Nach Updates suchen",
        ["Actualizar ahora"] = "Jetzt aktualisieren",
        ["Guardar URL"] = "URL speichern",
        ["Privilegios"] = "Berechtigungen",
        ["Reiniciar como administrador"] = "Als Administrator neu starten",
        ["No se encontraron herramientas."] = "Keine Werkzeuge gefunden.",
        ["Activa alto rendimiento y optimiza la memoria RAM. Al desactivarlo, restaura el plan anterior."] = "Aktiviert Höchstleistung und optimiert den Arbeitsspeicher. Beim Deaktivieren wird der vorherige Energieplan wiederhergestellt.",
        ["El perfil activo se lee directamente de Windows."] = "Das aktive Profil wird direkt von Windows gelesen.",
        ["Más respuesta y consumo"] = "Mehr Leistung und Energieverbrauch",
        ["Rendimiento y eficiencia"] = "Leistung und Effizienz",
        ["Menor consumo de energía"] = "Geringerer Energieverbrauch",
        ["Elegir proceso y prioridad"] = "Prozess und Priorität auswählen",
        ["Acciones para preparar tu próxima partida."] = "Aktionen zur Vorbereitung auf dein nächstes Spiel.",
        ["Optimizar sistema"] = "System optimieren",
        ["Revisar acciones disponibles"] = "Verfügbare Aktionen prüfen",
        ["Gestionar inicio"] = "Autostart verwalten",
        ["Optimizar memoria"] = "Arbeitsspeicher optimieren",
        ["Revisar limpieza de RAM"] = "Arbeitsspeicherbereinigung prüfen",
        ["Más herramientas"] = "Weitere Werkzeuge",
        ["Explorar utilidades"] = "Dienstprogramme öffnen",
        ["Observaciones basadas en las lecturas actuales."] = "Hinweise basierend auf den aktuellen Messwerten.",
        ["Leyendo el equipo…"] = "System wird gelesen…",
        ["El diagnóstico aparecerá al recibir la primera muestra."] = "Die Diagnose erscheint nach der ersten Messung.",
        ["Bibliotecas locales de Steam · sin portadas descargadas"] = "Lokale Steam-Bibliotheken · keine Cover geladen",
        ["Buscando juegos instalados…"] = "Installierte Spiele werden gesucht…",
        ["Steam · instalado"] = "Steam · installiert",
        ["Ver proceso"] = "Prozess anzeigen",
        ["Últimas 60 lecturas · valores reales en porcentaje"] = "Letzte 60 Messungen · tatsächliche Prozentwerte",
        ["CPU · esperando lectura"] = "CPU · warte auf Messung",
        ["GPU · esperando lectura"] = "GPU · warte auf Messung",
        ["RAM · esperando lectura"] = "RAM · warte auf Messung",
        ["Disco · espacio ocupado"] = "Laufwerk · belegter Speicher",
        ["CPU · uso por procesador lógico"] = "CPU · Auslastung je logischem Prozessor",
        ["La saturación de un hilo por sí sola no confirma un cuello de botella."] = "Ein ausgelasteter Thread allein bestätigt keinen Engpass.",
        ["No se encontraron procesos para este filtro."] = "Keine Prozesse für diesen Filter gefunden.",
        ["La prioridad se aplica durante la sesión del proceso. Selecciona Normal para restablecerla."] = "Die Priorität gilt für die Dauer des Prozesses. Wähle Normal, um sie zurückzusetzen.",
        ["Información del equipo sin nombre de usuario, número de serie ni rutas personales."] = "Systeminformationen ohne Benutzernamen, Seriennummern oder persönliche Pfade.",
        ["Detectando hardware…"] = "Hardware wird erkannt…",
        ["Esperando sensores"] = "Warte auf Sensoren",
        ["Unidad del monitor"] = "Überwachtes Laufwerk",
        ["Seleccionar unidad"] = "Laufwerk auswählen",
        ["La tarjeta de almacenamiento muestra espacio ocupado, no actividad del disco."] = "Die Speicherkarte zeigt belegten Platz, keine Laufwerksaktivität.",
        ["Revisa las operaciones antes de aplicar cambios a Windows."] = "Prüfe die Vorgänge, bevor Änderungen an Windows vorgenommen werden.",
        ["Consultando el plan activo…"] = "Aktiver Energieplan wird abgefragt…",
        ["Restaurar plan anterior"] = "Vorherigen Plan wiederherstellen",
        ["Vista previa de optimización"] = "Optimierungsvorschau",
        ["Revisar y aplicar selección"] = "Auswahl prüfen und anwenden",
        ["Registro de operaciones"] = "Vorgangsprotokoll",
        ["Buscar aplicaciones"] = "Anwendungen suchen",
        ["No hay aplicaciones de la lista de limpieza en ejecución."] = "Keine Anwendungen aus der Bereinigungsliste laufen.",
        ["Utilidades existentes y accesos a funciones de Windows."] = "Vorhandene Dienstprogramme und Windows-Funktionen.",
        ["Consultar uso y liberar bajo demanda"] = "Auslastung anzeigen und bei Bedarf Speicher freigeben",
        ["Programas de inicio"] = "Autostartprogramme",
        ["Configurar posición, opacidad y FPS"] = "Position, Deckkraft und FPS einstellen",
        ["Memoria del sistema"] = "Systemspeicher",
        ["Vaciar working sets de procesos"] = "Arbeitsspeicher der Prozesse leeren",
        ["Purgar lista standby"] = "Standby-Liste leeren",
        ["Revisar y liberar memoria"] = "Speicher prüfen und freigeben",
        ["Cambia el idioma desde el menú superior; se aplica de inmediato."] = "Ändere die Sprache über das Menü oben. Die Änderung wird sofort übernommen.",
        ["HUD integrado con FPS, frametimes y sensores de HyperBoost. Para verlo sobre un juego usa modo ventana sin bordes."] = "Integriertes HUD mit FPS, Framezeiten und HyperBoost-Sensoren. Für die Anzeige im Spiel den randlosen Fenstermodus verwenden.",
        ["HyperBoost mide CPU, GPU y memoria con sus propios sensores integrados. La lectura de FPS usa eventos de Windows y requiere ejecutar como administrador."] = "HyperBoost misst CPU, GPU und Speicher mit integrierten Sensoren. Die FPS-Messung nutzt Windows-Ereignisse und erfordert Administratorrechte.",
        ["Idioma de la interfaz"] = "Oberflächensprache",
        ["Powered by Rentarex Team"] = "Unterstützt von Rentarex Team",
        ["❤️  Donar · PayPal"] = "❤️  Spenden · PayPal"
    };

    /// <summary>
    /// Spanish-to-Turkish table, used by Text for "tr" with the same English fallback as German.
    /// CanonicalSpanish checks its keys and scans its values after German's, so Turkish text
    /// already on screen maps back to its key. For example, "Ana Sayfa" becomes "Inicio", which
    /// Russian then shows as "Главная". Some values equal their key, such as "Normal"; the key
    /// check catches these first, so the value scan never has to resolve them.
    /// </summary>
    private static readonly Dictionary<string, string> Turkish = new(StringComparer.Ordinal)
    {
        ["El idioma se detecta desde Windows al iniciar; también puedes elegirlo aquí."] = "HyperBoost başlangıçta Windows dilini algılar. Buradan değiştirebilirsiniz.",
        ["Inicio"] = "Ana Sayfa",
        ["Rendimiento"] = "Performans",
        ["Juegos"] = "Oyunlar",
        ["Sistema"] = "Sistem",
        ["Optimización"] = "Optimizasyon",
        ["Limpieza"] = "Temizlik",
        ["Herramientas"] = "Araçlar",
        ["Ajustes"] = "Ayarlar",
        ["Buscar herramientas, ajustes..."] = "Araçları ve ayarları ara…",
        ["Usuario"] = "Kullanıcı",
        ["Administrador"] = "Yönetici",
        ["Bienvenido de nuevo"] = "Tekrar hoş geldin",
        ["Tu PC al máximo "] = "Bilgisayarında en yüksek ",
        ["rendimiento"] = "performans",
        ["Supervisa, optimiza y mejora tu equipo desde un solo lugar."] = "Bilgisayarını tek bir yerden izle ve optimize et.",
        ["Modo Juego"] = "Oyun Modu",
        ["Desactivado"] = "Kapalı",
        ["Memoria RAM"] = "RAM",
        ["Almacenamiento"] = "Depolama",
        ["Optimización rápida"] = "Hızlı optimizasyon",
        ["Alto rendimiento"] = "Yüksek performans",
        ["Equilibrado"] = "Dengeli",
        ["Modo ahorro"] = "Güç tasarrufu",
        ["Optimizar juego"] = "Oyunu optimize et",
        ["Limpiar archivos"] = "Dosyaları temizle",
        ["Revisar temporales y cachés"] = "Geçici dosyaları ve önbelleği tara",
        ["Estado del sistema"] = "Sistem durumu",
        ["Revisar optimización"] = "Optimizasyonu incele",
        ["Juegos detectados"] = "Bulunan oyunlar",
        ["Ver todos"] = "Tümünü gör",
        ["Pausar gráficas"] = "Grafikleri duraklat",
        ["Reanudar gráficas"] = "Grafikleri sürdür",
        ["Buscar juegos y procesos"] = "Oyunları ve işlemleri ara",
        ["Detectar juego y priorizar"] = "Oyunu bul ve önceliği artır",
        ["Actualizar"] = "Yenile",
        ["Prioridad del proceso"] = "İşlem önceliği",
        ["Por encima de normal"] = "Normal üstü",
        ["Alta"] = "Yüksek",
        ["Aplicar al proceso"] = "İşleme uygula",
        ["Normal"] = "Normal",
        ["Biblioteca instalada de Steam"] = "Yüklü Steam oyunları",
        ["Filtrar por nombre de proceso"] = "İşlem adına göre filtrele",
        ["Copiar diagnóstico"] = "Tanılamayı kopyala",
        ["Exportar diagnóstico"] = "Tanılamayı dışa aktar",
        ["Actualizar lecturas"] = "Ölçümleri yenile",
        ["Perfiles de energía"] = "Güç planları",
        ["Herramientas principales"] = "Öne çıkan araçlar",
        ["Aplicaciones en segundo plano"] = "Arka plan uygulamaları",
        ["Cachés y archivos temporales"] = "Önbellek ve geçici dosyalar",
        ["Calcular tamaño"] = "Boyutu hesapla",
        ["Eliminar selección"] = "Seçilenleri sil",
        ["Revisar y cerrar seleccionados"] = "Seçilenleri incele ve kapat",
        ["Aplicaciones instaladas"] = "Yüklü uygulamalar",
        ["Desinstalar seleccionada"] = "Seçileni kaldır",
        ["Actualizar lista"] = "Listeyi yenile",
        ["Preferencias"] = "Tercihler",
        ["Idioma de la interfaz"] = "Arayüz dili",
        ["Actualizar sensores cada"] = "Sensör yenileme aralığı",
        ["1 segundo"] = "1 saniye",
        ["2 segundos"] = "2 saniye",
        ["5 segundos"] = "5 saniye",
        ["Overlay en juego"] = "Oyun içi katman",
        ["Lectura de sensores"] = "Sensör verileri",
        ["Activar OSD de HyperBoost"] = "HyperBoost OSD'yi etkinleştir",
        ["Pantalla / Monitor"] = "Ekran / Monitör",
        ["Ubicación"] = "Konum",
        ["Opacidad"] = "Opaklık",
        ["Desbloquear para arrastrar"] = "Taşımak için kilidi aç",
        ["Aislamiento del núcleo (Windows)"] = "Çekirdek yalıtımı (Windows)",
        ["Frame Generation"] = "Kare Oluşturma",
        ["Paquete y juego"] = "Paket ve oyun",
        ["Tecnología"] = "Teknoloji",
        ["Carpeta del juego (contiene su .exe)"] = "Oyun klasörü (.exe dosyasını içerir)",
        ["Carpeta del paquete anterior o paquete de confianza"] = "Önceki veya güvenilir paket klasörü",
        ["Importar carpeta…"] = "Klasörü içe aktar…",
        ["Elegir carpeta…"] = "Klasör seç…",
        ["Instalación reversible"] = "Geri alınabilir kurulum",
        ["Instalar en el juego"] = "Oyuna yükle",
        ["Restaurar originales"] = "Orijinalleri geri yükle",
        ["Buscar actualización"] = "Güncellemeleri denetle",
        ["Actualizar ahora"] = "Şimdi güncelle",
        ["Guardar URL"] = "URL'yi kaydet",
        ["Privilegios"] = "İzinler",
        ["Reiniciar como administrador"] = "Yönetici olarak yeniden başlat",
        ["No se encontraron herramientas."] = "Araç bulunamadı.",
        ["Activa alto rendimiento y optimiza la memoria RAM. Al desactivarlo, restaura el plan anterior."] = "Yüksek performansı etkinleştirir ve RAM'i optimize eder. Kapatıldığında önceki güç planını geri yükler.",
        ["El perfil activo se lee directamente de Windows."] = "Etkin profil doğrudan Windows'tan okunur.",
        ["Más respuesta y consumo"] = "Daha yüksek tepki ve güç tüketimi",
        ["Rendimiento y eficiencia"] = "Performans ve verimlilik",
        ["Menor consumo de energía"] = "Daha düşük güç tüketimi",
        ["Elegir proceso y prioridad"] = "İşlem ve öncelik seç",
        ["Acciones para preparar tu próxima partida."] = "Sonraki oyununu hazırlamak için araçlar.",
        ["Optimizar sistema"] = "Sistemi optimize et",
        ["Revisar acciones disponibles"] = "Kullanılabilir işlemleri incele",
        ["Gestionar inicio"] = "Başlangıcı yönet",
        ["Optimizar memoria"] = "Belleği optimize et",
        ["Revisar limpieza de RAM"] = "RAM temizliğini incele",
        ["Más herramientas"] = "Diğer araçlar",
        ["Explorar utilidades"] = "Araçları keşfet",
        ["Observaciones basadas en las lecturas actuales."] = "Güncel ölçümlere dayalı notlar.",
        ["Leyendo el equipo…"] = "Sistem okunuyor…",
        ["El diagnóstico aparecerá al recibir la primera muestra."] = "İlk ölçüm alındığında tanılama burada görünür.",
        ["Bibliotecas locales de Steam · sin portadas descargadas"] = "Yerel Steam kütüphaneleri · kapaklar indirilmedi",
        ["Buscando juegos instalados…"] = "Yüklü oyunlar aranıyor…",
        ["Steam · instalado"] = "Steam · yüklü",
        ["Ver proceso"] = "İşlemi görüntüle",
        ["Últimas 60 lecturas · valores reales en porcentaje"] = "Son 60 ölçüm · gerçek yüzde değerleri",
        ["CPU · esperando lectura"] = "CPU · ölçüm bekleniyor",
        ["GPU · esperando lectura"] = "GPU · ölçüm bekleniyor",
        ["RAM · esperando lectura"] = "RAM · ölçüm bekleniyor",
        ["Disco · espacio ocupado"] = "Disk · kullanılan alan",
        ["CPU · uso por procesador lógico"] = "CPU · mantıksal işlemci kullanımı",
        ["La saturación de un hilo por sí sola no confirma un cuello de botella."] = "Tek bir iş parçacığının dolu olması darboğazı kanıtlamaz.",
        ["No se encontraron procesos para este filtro."] = "Bu filtreyle eşleşen işlem yok.",
        ["La prioridad se aplica durante la sesión del proceso. Selecciona Normal para restablecerla."] = "Öncelik işlem çalıştığı sürece geçerlidir. Sıfırlamak için Normal'i seç.",
        ["Información del equipo sin nombre de usuario, número de serie ni rutas personales."] = "Kullanıcı adı, seri numarası veya kişisel yollar olmadan sistem bilgileri.",
        ["Detectando hardware…"] = "Donanım algılanıyor…",
        ["Esperando sensores"] = "Sensörler bekleniyor",
        ["Unidad del monitor"] = "İzleme diski",
        ["Seleccionar unidad"] = "Disk seç",
        ["La tarjeta de almacenamiento muestra espacio ocupado, no actividad del disco."] = "Depolama kartı disk etkinliğini değil, kullanılan alanı gösterir.",
        ["Revisa las operaciones antes de aplicar cambios a Windows."] = "Windows'ta değişiklik yapmadan önce işlemleri gözden geçir.",
        ["Consultando el plan activo…"] = "Etkin güç planı sorgulanıyor…",
        ["Restaurar plan anterior"] = "Önceki planı geri yükle",
        ["Vista previa de optimización"] = "Optimizasyon önizlemesi",
        ["Revisar y aplicar selección"] = "Seçimi incele ve uygula",
        ["Registro de operaciones"] = "İşlem günlüğü",
        ["Buscar aplicaciones"] = "Uygulama ara",
        ["No hay aplicaciones de la lista de limpieza en ejecución."] = "Temizlik listesindeki uygulamalar çalışmıyor.",
        ["Utilidades existentes y accesos a funciones de Windows."] = "Mevcut araçlar ve Windows özelliklerine erişim.",
        ["Consultar uso y liberar bajo demanda"] = "Kullanımı görüntüle ve gerektiğinde belleği boşalt",
        ["Programas de inicio"] = "Başlangıç uygulamaları",
        ["Configurar posición, opacidad y FPS"] = "Konum, opaklık ve FPS ayarları",
        ["Memoria del sistema"] = "Sistem belleği",
        ["Vaciar working sets de procesos"] = "İşlemlerin çalışma kümelerini boşalt",
        ["Purgar lista standby"] = "Bekleme listesini temizle",
        ["Revisar y liberar memoria"] = "Belleği incele ve boşalt",
        ["Cambia el idioma desde el menú superior; se aplica de inmediato."] = "Dili üst menüden değiştir; seçim hemen uygulanır.",
        ["HUD integrado con FPS, frametimes y sensores de HyperBoost. Para verlo sobre un juego usa modo ventana sin bordes."] = "FPS, kare süreleri ve HyperBoost sensörleri için yerleşik HUD. Oyunda görmek için kenarlıksız pencere modunu kullan.",
        ["HyperBoost mide CPU, GPU y memoria con sus propios sensores integrados. La lectura de FPS usa eventos de Windows y requiere ejecutar como administrador."] = "HyperBoost CPU, GPU ve belleği yerleşik sensörlerle ölçer. FPS ölçümü Windows olaylarını kullanır ve yönetici olarak çalıştırılmalıdır.",
        ["Powered by Rentarex Team"] = "Rentarex Team tarafından desteklenir",
        ["❤️  Donar · PayPal"] = "❤️  Bağış yap · PayPal"
    };

    /// <summary>
    /// Spanish-to-Russian table for "ru", scanned last by CanonicalSpanish. Split phrases are
    /// translated piece by piece, so each piece carries its own spacing and word order. "Tu PC al
    /// máximo " becomes "Максимальная " with its trailing space, and "rendimiento" becomes
    /// "производительность ПК", keeping Russian word order when the two pieces sit side by side.
    /// The capitalized "Rendimiento" is a separate key with its own value, since lookups are
    /// ordinal and case-sensitive.
    /// </summary>
    private static readonly Dictionary<string, string> Russian = new(StringComparer.Ordinal)
    {
        ["El idioma se detecta desde Windows al iniciar; también puedes elegirlo aquí."] = "При запуске HyperBoost определяет язык Windows. Здесь его можно изменить.",
        ["Inicio"] = "Главная",
        ["Rendimiento"] = "Производительность",
        ["Juegos"] = "Игры",
        ["Sistema"] = "Система",
        ["Optimización"] = "Оптимизация",
        ["Limpieza"] = "Очистка",
        ["Herramientas"] = "Инструменты",
        ["Ajustes"] = "Настройки",
        ["Buscar herramientas, ajustes..."] = "Поиск инструментов и настроек…",
        ["Usuario"] = "Пользователь",
        ["Administrador"] = "Администратор",
        ["Bienvenido de nuevo"] = "С возвращением",
        ["Tu PC al máximo "] = "Максимальная ",
        ["rendimiento"] = "производительность ПК",
        ["Supervisa, optimiza y mejora tu equipo desde un solo lugar."] = "Мониторинг и оптимизация ПК в одном приложении.",
        ["Modo Juego"] = "Игровой режим",
        ["Desactivado"] = "Выключено",
        ["Memoria RAM"] = "ОЗУ",
        ["Almacenamiento"] = "Хранилище",
        ["Optimización rápida"] = "Быстрая оптимизация",
        ["Alto rendimiento"] = "Высокая производительность",
        ["Equilibrado"] = "Сбалансированный",
        ["Modo ahorro"] = "Экономия энергии",
        ["Optimizar juego"] = "Оптимизировать игру",
        ["Limpiar archivos"] = "Очистить файлы",
        ["Revisar temporales y cachés"] = "Проверить временные файлы и кэш",
        ["Estado del sistema"] = "Состояние системы",
        ["Revisar optimización"] = "Проверить оптимизацию",
        ["Juegos detectados"] = "Найденные игры",
        ["Ver todos"] = "Показать все",
        ["Pausar gráficas"] = "Приостановить графики",
        ["Reanudar gráficas"] = "Продолжить графики",
        ["Buscar juegos y procesos"] = "Найти игры и процессы",
        ["Detectar juego y priorizar"] = "Найти игру и повысить приоритет",
        ["Actualizar"] = "Обновить",
        ["Prioridad del proceso"] = "Приоритет процесса",
        ["Por encima de normal"] = "Выше обычного",
        ["Alta"] = "Высокий",
        ["Aplicar al proceso"] = "Применить к процессу",
        ["Normal"] = "Обычный",
        ["Biblioteca instalada de Steam"] = "Установленные игры Steam",
        ["Filtrar por nombre de proceso"] = "Фильтр по имени процесса",
        ["Copiar diagnóstico"] = "Копировать диагностику",
        ["Exportar diagnóstico"] = "Экспортировать диагностику",
        ["Actualizar lecturas"] = "Обновить показания",
        ["Perfiles de energía"] = "Планы электропитания",
        ["Herramientas principales"] = "Основные инструменты",
        ["Aplicaciones en segundo plano"] = "Фоновые приложения",
        ["Cachés y archivos temporales"] = "Кэш и временные файлы",
        ["Calcular tamaño"] = "Рассчитать размер",
        ["Eliminar selección"] = "Удалить выбранное",
        ["Revisar y cerrar seleccionados"] = "Проверить и закрыть выбранные",
        ["Aplicaciones instaladas"] = "Установленные приложения",
        ["Desinstalar seleccionada"] = "Удалить выбранное приложение",
        ["Actualizar lista"] = "Обновить список",
        ["Preferencias"] = "Параметры",
        ["Idioma de la interfaz"] = "Язык интерфейса",
        ["Actualizar sensores cada"] = "Обновлять датчики каждые",
        ["1 segundo"] = "1 секунду",
        ["2 segundos"] = "2 секунды",
        ["5 segundos"] = "5 секунд",
        ["Overlay en juego"] = "Игровой оверлей",
        ["Lectura de sensores"] = "Показания датчиков",
        ["Activar OSD de HyperBoost"] = "Включить OSD HyperBoost",
        ["Pantalla / Monitor"] = "Экран / монитор",
        ["Ubicación"] = "Положение",
        ["Opacidad"] = "Непрозрачность",
        ["Desbloquear para arrastrar"] = "Разблокировать для перемещения",
        ["Aislamiento del núcleo (Windows)"] = "Изоляция ядра (Windows)",
        ["Frame Generation"] = "Генерация кадров",
        ["Paquete y juego"] = "Пакет и игра",
        ["Tecnología"] = "Технология",
        ["Carpeta del juego (contiene su .exe)"] = "Папка игры (содержит файл .exe)",
        ["Carpeta del paquete anterior o paquete de confianza"] = "Папка старого или доверенного пакета",
        ["Importar carpeta…"] = "Импортировать папку…",
        ["Elegir carpeta…"] = "Выбрать папку…",
        ["Instalación reversible"] = "Обратимая установка",
        ["Instalar en el juego"] = "Установить в игру",
        ["Restaurar originales"] = "Восстановить оригиналы",
        ["Buscar actualización"] = "Проверить обновления",
        ["Actualizar ahora"] = "Обновить сейчас",
        ["Guardar URL"] = "Сохранить URL",
        ["Privilegios"] = "Права доступа",
        ["Reiniciar como administrador"] = "Перезапустить от имени администратора",
        ["No se encontraron herramientas."] = "Инструменты не найдены.",
        ["Activa alto rendimiento y optimiza la memoria RAM. Al desactivarlo, restaura el plan anterior."] = "Включает высокую производительность и оптимизирует ОЗУ. При выключении восстанавливает предыдущий план питания.",
        ["El perfil activo se lee directamente de Windows."] = "Активный профиль считывается напрямую из Windows.",
        ["Más respuesta y consumo"] = "Выше быстродействие и энергопотребление",
        ["Rendimiento y eficiencia"] = "Производительность и эффективность",
        ["Menor consumo de energía"] = "Меньше энергопотребление",
        ["Elegir proceso y prioridad"] = "Выбрать процесс и приоритет",
        ["Acciones para preparar tu próxima partida."] = "Инструменты для подготовки к следующей игре.",
        ["Optimizar sistema"] = "Оптимизировать систему",
        ["Revisar acciones disponibles"] = "Проверить доступные действия",
        ["Gestionar inicio"] = "Управление автозапуском",
        ["Optimizar memoria"] = "Оптимизировать память",
        ["Revisar limpieza de RAM"] = "Проверить очистку ОЗУ",
        ["Más herramientas"] = "Другие инструменты",
        ["Explorar utilidades"] = "Другие утилиты",
        ["Observaciones basadas en las lecturas actuales."] = "Сведения на основе текущих показаний.",
        ["Leyendo el equipo…"] = "Считывание данных…",
        ["El diagnóstico aparecerá al recibir la primera muestra."] = "Диагностика появится после первого измерения.",
        ["Bibliotecas locales de Steam · sin portadas descargadas"] = "Локальные библиотеки Steam · обложки не загружены",
        ["Buscando juegos instalados…"] = "Поиск установленных игр…",
        ["Steam · instalado"] = "Steam · установлено",
        ["Ver proceso"] = "Показать процесс",
        ["Últimas 60 lecturas · valores reales en porcentaje"] = "Последние 60 измерений · фактические значения в процентах",
        ["CPU · esperando lectura"] = "CPU · ожидание показаний",
        ["GPU · esperando lectura"] = "GPU · ожидание показаний",
        ["RAM · esperando lectura"] = "ОЗУ · ожидание показаний",
        ["Disco · espacio ocupado"] = "Диск · занятое место",
        ["CPU · uso por procesador lógico"] = "CPU · загрузка логических процессоров",
        ["La saturación de un hilo por sí sola no confirma un cuello de botella."] = "Высокая загрузка одного потока сама по себе не подтверждает узкое место.",
        ["No se encontraron procesos para este filtro."] = "Процессы по этому фильтру не найдены.",
        ["La prioridad se aplica durante la sesión del proceso. Selecciona Normal para restablecerla."] = "Приоритет действует, пока запущен процесс. Выберите «Обычный», чтобы сбросить его.",
        ["Información del equipo sin nombre de usuario, número de serie ni rutas personales."] = "Сведения о системе без имени пользователя, серийных номеров и личных путей.",
        ["Detectando hardware…"] = "Определение оборудования…",
        ["Esperando sensores"] = "Ожидание датчиков",
        ["Unidad del monitor"] = "Контролируемый диск",
        ["Seleccionar unidad"] = "Выбрать диск",
        ["La tarjeta de almacenamiento muestra espacio ocupado, no actividad del disco."] = "Карточка накопителя показывает занятое место, а не активность диска.",
        ["Revisa las operaciones antes de aplicar cambios a Windows."] = "Проверьте действия перед внесением изменений в Windows.",
        ["Consultando el plan activo…"] = "Получение текущего плана питания…",
        ["Restaurar plan anterior"] = "Восстановить предыдущий план",
        ["Vista previa de optimización"] = "Предварительный просмотр оптимизации",
        ["Revisar y aplicar selección"] = "Проверить и применить выбор",
        ["Registro de operaciones"] = "Журнал операций",
        ["Buscar aplicaciones"] = "Поиск приложений",
        ["No hay aplicaciones de la lista de limpieza en ejecución."] = "Приложения из списка очистки не запущены.",
        ["Utilidades existentes y accesos a funciones de Windows."] = "Утилиты и быстрый доступ к функциям Windows.",
        ["Consultar uso y liberar bajo demanda"] = "Просмотр использования и освобождение памяти",
        ["Programas de inicio"] = "Автозагрузка",
        ["Configurar posición, opacidad y FPS"] = "Настройка положения, непрозрачности и FPS",
        ["Memoria del sistema"] = "Системная память",
        ["Vaciar working sets de procesos"] = "Очистить рабочие наборы процессов",
        ["Purgar lista standby"] = "Очистить список ожидания",
        ["Revisar y liberar memoria"] = "Проверить и освободить память",
        ["Cambia el idioma desde el menú superior; se aplica de inmediato."] = "Выберите язык в верхнем меню. Изменение применится сразу.",
        ["HUD integrado con FPS, frametimes y sensores de HyperBoost. Para verlo sobre un juego usa modo ventana sin bordes."] = "Встроенный HUD с FPS, временем кадра и датчиками HyperBoost. Для отображения в игре используйте режим окна без рамки.",
        ["HyperBoost mide CPU, GPU y memoria con sus propios sensores integrados. La lectura de FPS usa eventos de Windows y requiere ejecutar como administrador."] = "HyperBoost измеряет CPU, GPU и память встроенными датчиками. Для измерения FPS через события Windows требуется запуск от имени администратора.",
        ["Powered by Rentarex Team"] = "При поддержке Rentarex Team",
        ["❤️  Donar · PayPal"] = "❤️  Поддержать · PayPal"
    };

    /// <summary>
    /// Reverse table from English text back to its Spanish key, built from both English tables with
    /// English listed first. Several Spanish keys share one English value, so values are grouped
    /// and the first key in that order that German (and so Turkish and Russian, which hold the same
    /// keys) translates wins, else the first key. For example, "Interface language" maps back to
    /// "Idioma de la interfaz" rather than "Idioma de mensajes" or "El idioma de la interfaz", so
    /// going from English to German shows the German label. "Open Windows Settings" maps to "Abrir
    /// ajustes de Windows", not "Abrir Configuración de Windows". Grouping also keeps ToDictionary
    /// from throwing on those repeated values. Static fields are initialized in textual order, so
    /// this field must stay below English, MoreEnglish and German. Moved above them, it would read
    /// null and the type initializer would fail.
    /// </summary>
    private static readonly Dictionary<string, string> EnglishToSpanish =
        English.Concat(MoreEnglish).GroupBy(pair => pair.Value, StringComparer.Ordinal)
            .ToDictionary(group => group.Key,
                group => group.FirstOrDefault(pair => German.ContainsKey(pair.Key), group.First()).Key,
                StringComparer.Ordinal);
    /// <summary>
    /// Returns the Spanish key for any text the tables know, trying the cheapest lookup first: a
    /// key of any table, then the reverse English map, then a search of the translated values.
    /// Unknown text comes back unchanged. Because keys are tried first, a string that is both a key
    /// and some translation, such as "Normal", is treated as Spanish. Examples: "Inicio" is
    /// returned as is, "System" maps through EnglishToSpanish to "Sistema", and "Systemstatus" is
    /// found among the German values and gives "Estado del sistema".
    /// </summary>
    private static string CanonicalSpanish(string text)
    {
        // Makes five hash lookups, one per key set. Keys that exist only in the German, Turkish
        // and Russian tables are included, so those strings count as Spanish too. The text must
        // not be null, because Dictionary.ContainsKey throws ArgumentNullException on a null key.
        if (English.ContainsKey(text) || MoreEnglish.ContainsKey(text) || German.ContainsKey(text) || Turkish.ContainsKey(text) || Russian.ContainsKey(text)) return text;
        // Uses the English-to-Spanish map built at type initialization; for example "Home" gives
        // "Inicio" and "Off" gives "Desactivado". It is reached only when the text is not a key,
        // so English text identical to its key, like "Normal", never needs it.
        if (EnglishToSpanish.TryGetValue(text, out var original)) return original;
        // Linear scan over every German, Turkish and Russian value, so text found in no table
        // costs a full pass over all three before it is returned as is. The first matching pair
        // gives the key, so no table may give the same value to two keys.
        foreach (var translated in new[] { German, Turkish, Russian })
            foreach (var pair in translated)
                if (string.Equals(pair.Value, text, StringComparison.Ordinal)) return pair.Key;
        // Text in no table, such as a reading like "42 %" or a process name, comes back unchanged.
        // Text then finds it in no language table, so it is shown as is in every language.
        return text;
    }

    /// <summary>
    /// Translates text into the language named by Loc.I.Lang, which is read on every call, so the
    /// result follows language changes made between calls. The input may be in any language the
    /// tables cover. For "de" with "Главная", CanonicalSpanish finds it among the Russian values
    /// and returns "Inicio", and German then gives "Startseite". For "de" with "Idioma de
    /// mensajes", German has no such key, so EnglishText returns "Interface language".
    /// </summary>
    public static string Text(string text)
    {
        // Canonicalizing first is what lets Apply run on a tree that already shows another
        // language. The per-language tables are keyed only by Spanish, so German text passed
        // straight to the Russian table would find nothing, fall through EnglishText unchanged,
        // and stay in German.
        var source = CanonicalSpanish(text);
        // Codes are matched exactly and case-sensitively, so "DE" or "de-DE" would take the
        // default arm and show English. "es" returns the key itself, while "en" and every unlisted
        // code use EnglishText. The fallback argument to GetValueOrDefault is evaluated before the
        // call, so EnglishText runs even when the language table has the key, and its result is
        // then discarded.
        return Loc.I.Lang switch
        {
            "es" => source,
            "de" => German.GetValueOrDefault(source, EnglishText(source)),
            "tr" => Turkish.GetValueOrDefault(source, EnglishText(source)),
            "ru" => Russian.GetValueOrDefault(source, EnglishText(source)),
            _ => EnglishText(source)
        };
    }

    /// <summary>
    /// Looks up English in two steps, English before MoreEnglish, and ends with the source itself
    /// when neither has the key. For example, "Ubicación" is in neither English table, so under
    /// "en" it is shown in Spanish, while German, Turkish and Russian each have their own entry for
    /// it. Because the last fallback is the input, a non-null source never yields null.
    /// </summary>
    private static string EnglishText(string source) =>
        English.TryGetValue(source, out var value) ? value :
        MoreEnglish.GetValueOrDefault(source, source);

    /// <summary>
    /// Walks the visual tree below root and rewrites every known string in place for the current
    /// language. Apply must run on the thread that owns root, since it sets properties on WPF
    /// objects. Each assignment is a local value, so on a property that was bound one way it
    /// replaces the binding. Running it twice for the same language leaves the text as it was,
    /// because Text maps translated strings back to Spanish first. The exception is a key that
    /// shares its English fallback with a translated key, such as "Idioma de mensajes", which the
    /// second run shows in the translated key's words.
    /// </summary>
    public static void Apply(DependencyObject root)
    {
        // Holds the nodes still to visit. Using an explicit stack instead of recursion keeps
        // call-stack depth flat however deep the tree is. Each node is rewritten on its own, so
        // the resulting depth-first order does not change the outcome.
        var stack = new Stack<DependencyObject>();
        // The root itself is translated too, not only its descendants. A null root is popped,
        // matches none of the type tests below and has no children, so the call returns without
        // changes.
        stack.Push(root);
        // Runs until every reachable node has been visited. The visual tree has no cycles, so each
        // node is pushed once.
        while (stack.Count > 0)
        {
            // Each test below is a separate if, not an else-if, so a node that is several kinds at
            // once gets each matching property rewritten. A Button, for example, is both a
            // ContentControl and a FrameworkElement, so both its string content and its string
            // tooltip are translated.
            var item = stack.Pop();
            // ActionCard keeps its text in its own Title and Description properties, so those are
            // passed through Text here; the walk still visits the card's visual children
            // separately further down.
            if (item is ActionCard card)
            {
                // A title found in no table is kept as it is, because Text returns unknown text
                // unchanged.
                card.Title = Text(card.Title);
                // Description is looked up as one whole key, so it must match its table entry
                // exactly, including final punctuation, or it stays as it is.
                card.Description = Text(card.Description);
                // Only a plain string tooltip is translated here, and a ToolTip control or other
                // object is left alone. The FrameworkElement test further down can pass the same
                // string through Text a second time, which maps it back to its Spanish key first.
                if (card.ToolTip is string toolTip)
                    card.ToolTip = Text(toolTip);
            }
            // Only MetricCard's Title is rewritten here; any other text it holds is reached, if at
            // all, through its visual children.
            if (item is MetricCard metric)
                metric.Title = Text(metric.Title);
            // The TextBlock named AdminBadge and any TextBlock whose Tag is the string
            // "NoTranslate" keep their text. The static object.Equals accepts a null Tag and
            // matches only that exact string, never a Tag of another type.
            if (item is TextBlock text && text.Name != "AdminBadge" && !Equals(text.Tag, "NoTranslate"))
            {
                // With no inlines, the whole Text property is translated as one key. Otherwise
                // each Run directly in Inlines is translated on its own, so a sentence split over
                // several Runs is matched piece by piece. Runs nested inside a Span, Bold or
                // Hyperlink are not in this top-level list and keep their text. ToList copies the
                // runs before any of them is changed.
                if (text.Inlines.Count == 0) text.Text = Text(text.Text);
                else foreach (var run in text.Inlines.OfType<Run>().ToList()) run.Text = Text(run.Text);
            }
            // Only read-only boxes and boxes with no text are touched, so text a user has typed,
            // such as a search filter or a URL, is never replaced by a lookup.
            if (item is TextBox box && (box.IsReadOnly || box.Text.Length == 0))
                    box.Text = Text(box.Text);
            // Covers Button, Label, CheckBox and other ContentControls whose content is a plain
            // string. Content that is itself an element is not a string, so this test skips it and
            // the walk reaches it as a visual child.
            if (item is ContentControl content && content.Content is string value)
                content.Content = Text(value);
            // HeaderedContentControl, the base of GroupBox, Expander and TabItem, also derives
            // from ContentControl. Both its Header and its Content are therefore translated when
            // each is a string.
            if (item is HeaderedContentControl header && header.Header is string label)
                header.Header = Text(label);
            // A tooltip is not part of the visual tree under its element, so a string tooltip is
            // translated only here; a ToolTip object set instead is skipped.
            if (item is FrameworkElement element && element.ToolTip is string tip)
                element.ToolTip = Text(tip);
            // VisualTreeHelper accepts only Visual and Visual3D nodes, so any other node popped
            // here is not descended.
            if (item is Visual or Visual3D)
            {
                // Declared outside the try so the loop below can read it.
                int count;
                // GetChildrenCount can throw for a node it cannot handle. The catch takes any
                // exception, and continue moves to the next stack entry, so the node's own
                // properties, already rewritten above, are kept and only its subtree is skipped.
                try { count = VisualTreeHelper.GetChildrenCount(item); }
                catch { continue; }
                // Children are pushed in index order and so are popped in reverse. Only the
                // realized visual tree is walked: a popup's contents, an unselected tab's body, or
                // items a virtualizing panel has not generated are not reached by this call.
                for (var i = 0; i < count; i++)
                    stack.Push(VisualTreeHelper.GetChild(item, i));
            }
        }
    }
}
