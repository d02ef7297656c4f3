-- english0's dictionary: the prepositions of time and place. The build makes english.db from this file.
-- english0 reads the English word from the sixth column (index 5).
CREATE TABLE variation (
  id INTEGER PRIMARY KEY,
  kind TEXT NOT NULL,
  no INTEGER NOT NULL,
  native TEXT,
  note TEXT,
  english TEXT NOT NULL
);
INSERT INTO variation VALUES (1, 'time', 1, 'に', 'clock time', 'at');
INSERT INTO variation VALUES (2, 'time', 2, 'に', 'day', 'on');
INSERT INTO variation VALUES (3, 'time', 3, 'に', 'month, year', 'in');
INSERT INTO variation VALUES (4, 'time', 4, 'まで', 'until', 'until');
INSERT INTO variation VALUES (5, 'place', 1, 'で', 'point', 'at');
INSERT INTO variation VALUES (6, 'place', 2, 'で', 'inside', 'in');
INSERT INTO variation VALUES (7, 'place', 3, 'の上で', 'surface', 'on');
INSERT INTO variation VALUES (8, 'place', 4, 'へ', 'direction', 'to');
INSERT INTO variation VALUES (9, 'place', 5, 'から', 'origin', 'from');
INSERT INTO variation VALUES (10, 'place_detail', 1, '前', 'front', 'front of');
INSERT INTO variation VALUES (11, 'place_detail', 2, '後ろ', 'back', 'the back of');
INSERT INTO variation VALUES (12, 'place_detail', 3, '真ん中', 'middle', 'the middle of');
