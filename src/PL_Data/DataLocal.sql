-- Esquema de la base local del PDA (DataLocal.db). Las columnas de TRST_GUIA, TRST_GUIADET y
-- PL_TrstGuiaTransporte siguen el orden de los miembros de TrstGuia, TrstGuiaDet y
-- TrstGuiaTransporte, porque DataProxy.GuardarGuiaPDA copia las filas por posicion.

CREATE TABLE TRST_GUIA (
    g_cod INTEGER,
    chf_cod INTEGER,
    v_cod INTEGER,
    g_kminicial INTEGER,
    g_kmfinal INTEGER,
    g_fecha DATETIME,
    salida_camion DATETIME,
    tg_fecha_apertura_cierre DATETIME,
    g_estado TEXT,
    g_obs TEXT,
    g_placa TEXT,
    tg_acepta_devoluciones TEXT,
    tg_estado_apertura TEXT,
    tg_ip_maquina_uso TEXT,
    tg_usuario_apertura_cierre TEXT,
    tg_estado_pda TEXT
);

CREATE TABLE TRST_GUIADET (
    g_cod INTEGER,
    gd_cod INTEGER,
    gd_valija INTEGER,
    fecha_hora_ingreso DATETIME,
    fecha_hora_salida DATETIME,
    impreso BOOLEAN,
    impreso_guia BOOLEAN,
    motivo TEXT,
    observacion TEXT,
    trst_mov TEXT,
    trst_transaccion TEXT,
    tgd_id_cliente TEXT,
    tgd_nombre_cliente TEXT,
    tgd_estado_movimiento TEXT
);

CREATE TABLE PL_TrstGuiaTransporte (
    g_cod INTEGER,
    chf_cod INTEGER,
    p_cod TEXT,
    v_cod TEXT,
    tgt_cedula_chofer TEXT,
    tgt_nombre_propietario TEXT,
    tgt_placa TEXT,
    tgt_zona TEXT,
    tgt_nombre_zona TEXT
);

CREATE TABLE CHOFERES (
    chf_cod INTEGER,
    chf_cedula TEXT,
    chf_nombre TEXT
);

CREATE TABLE ZONAS (
    ID_ZONA INTEGER,
    Z_DESC TEXT
);

-- Zonas asignadas a cada chofer (por chf_cod)
CREATE TABLE ZONAS_CHOFER (
    ID_ZONA INTEGER,
    chf_cod INTEGER
);

CREATE TABLE PROPIETARIOS (
    p_cod TEXT,
    p_nombre TEXT,
    chf_cedula TEXT
);

CREATE TABLE VEHICULOS (
    v_cod TEXT,
    v_placa TEXT,
    chf_cedula TEXT
);
