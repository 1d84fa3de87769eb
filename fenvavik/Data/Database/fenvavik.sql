-- The order and product database (SQLite) that fenvavik.utils.Database.AccessDatabase opens:
--   sqlite3 orders.db < fenvavik.sql
-- An order's folder in the spool is named by its DealerOrderNumber. FrameNumber orders an
-- order's frames (Order.FrameList) and a job's frames (Job.FramesJobList) alike: a job's frame
-- n is the order's frame n. ImageID is the frame's file in the order folder.
CREATE TABLE Orders (
	OrderID INTEGER PRIMARY KEY,
	DealerOrderNumber TEXT NOT NULL UNIQUE,
	StatusID INTEGER NOT NULL DEFAULT 0,
	EnvelopeName TEXT
);
CREATE TABLE Frames (
	OrderID INTEGER NOT NULL REFERENCES Orders(OrderID),
	FrameNumber INTEGER NOT NULL,
	ImageName TEXT,
	ImageID TEXT NOT NULL,
	PRIMARY KEY (OrderID, FrameNumber)
);
CREATE TABLE Jobs (
	OrderID INTEGER NOT NULL REFERENCES Orders(OrderID),
	JobNumber INTEGER NOT NULL,
	JobQuantity INTEGER NOT NULL DEFAULT 1,
	LocalProductCode TEXT,
	LocalProductCodeDescription TEXT,
	PrintWidth INTEGER NOT NULL DEFAULT 0,
	PrintHeight INTEGER NOT NULL DEFAULT 0,
	WorkType TEXT,
	PRIMARY KEY (OrderID, JobNumber)
);
CREATE TABLE JobFrames (
	OrderID INTEGER NOT NULL,
	JobNumber INTEGER NOT NULL,
	FrameNumber INTEGER NOT NULL,
	PrintsRequested INTEGER NOT NULL DEFAULT 1,
	ProductAdjust TEXT,
	PRIMARY KEY (OrderID, JobNumber, FrameNumber),
	FOREIGN KEY (OrderID, JobNumber) REFERENCES Jobs(OrderID, JobNumber)
);
-- Albums: TapaWidth and TapaHeight are the cover's size in mm, MinDPI its least resolution.
CREATE TABLE Albums (
	CodigoProducto TEXT PRIMARY KEY,
	TapaWidth REAL NOT NULL,
	TapaHeight REAL NOT NULL,
	MinDPI INTEGER NOT NULL
);
-- Prices of a product, by its code.
CREATE TABLE Prices (
	CodigoProducto TEXT NOT NULL,
	PriceValue REAL NOT NULL
);
