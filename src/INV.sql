CREATE TABLE LaboratoriosDescargados (
    Id INTEGER PRIMARY KEY,
    Nombre TEXT NOT NULL,
    Fecha TEXT NOT NULL,
    Borrado INTEGER NOT NULL
);
