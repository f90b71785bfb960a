-- The tables that U_AC reads for the squadron, wing and group lookups.
CREATE TABLE IF NOT EXISTS pirep_squadron (
  id INT AUTO_INCREMENT PRIMARY KEY,
  squadron_abbreviation VARCHAR(16) NOT NULL,
  squadron_name VARCHAR(100) NOT NULL,
  wing_abbreviation VARCHAR(16) NOT NULL,
  feg_abbreviation VARCHAR(16) NOT NULL
);

CREATE TABLE IF NOT EXISTS pirep_wing (
  id INT AUTO_INCREMENT PRIMARY KEY,
  wing_abbreviation VARCHAR(16) NOT NULL,
  wing_name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS pirep_wing_group (
  id INT AUTO_INCREMENT PRIMARY KEY,
  wing_group_abbreviation VARCHAR(16) NOT NULL,
  wing_group_name VARCHAR(100) NOT NULL
);
