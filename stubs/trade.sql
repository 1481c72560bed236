-- Stand-in for the host's trade database: the tables that the queries in src/Resources/Db read,
-- in their plainest form.
CREATE TABLE contractors (
    id serial PRIMARY KEY,
    nip varchar(50)
);

CREATE TABLE trade_documents (
    id integer PRIMARY KEY,
    contractor_id integer NOT NULL REFERENCES contractors (id)
);

CREATE TABLE orders (
    id integer PRIMARY KEY,
    contractor_id integer NOT NULL REFERENCES contractors (id)
);

CREATE TABLE payments (
    id integer PRIMARY KEY,
    contractor_id integer NOT NULL REFERENCES contractors (id)
);
