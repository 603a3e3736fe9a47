CREATE TABLE ViewPoint
(
    ObservationGuid TEXT PRIMARY KEY,
    ObservationPointName TEXT NOT NULL,
    GuidParent TEXT NOT NULL,
    PosX REAL NOT NULL,
    PosY REAL NOT NULL,
    PosZ REAL NOT NULL,
    Pitch REAL NOT NULL,
    Rotate REAL NOT NULL,
    Roll REAL NOT NULL,
    IcoImage TEXT NOT NULL
);
