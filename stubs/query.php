<?php
// Stand-in for the HTTP host's PHP script (dbtest/query.php) that frmTest calls; not the real one.
// It runs the call on a MySQL/MariaDB server with mysqli and answers XML, as frmTest reads it.
// todo=dbs takes plain host, login and pwd; query_base64 and exec_base64 take every value but reccount in base64.
header('Content-Type: text/xml; charset=utf-8');
mysqli_report(MYSQLI_REPORT_ERROR | MYSQLI_REPORT_STRICT);

function answer($name, $attributes = array(), $children = '')
{
	$xml = '<' . $name;
	foreach ($attributes as $key => $value) {
		$xml .= ' ' . $key . '="' . htmlspecialchars((string)$value, ENT_XML1 | ENT_QUOTES) . '"';
	}
	return $xml . ($children === '' ? '/>' : '>' . $children . '</' . $name . '>');
}

$todo = isset($_GET['todo']) ? $_GET['todo'] : '';
$plain = ($todo === 'dbs');
$value = function ($key) use ($plain) {
	$raw = isset($_GET[$key]) ? $_GET[$key] : '';
	return $plain ? $raw : base64_decode($raw);
};

try {
	if ($todo === 'dbs') {
		$db = new mysqli($value('host'), $value('login'), $value('pwd'));
		$items = '';
		foreach ($db->query('SHOW DATABASES')->fetch_all() as $row) {
			$items .= answer('database', array('name' => $row[0]));
		}
		echo answer('databases', array(), $items);
	} elseif ($todo === 'query_base64' || $todo === 'exec_base64') {
		$db = new mysqli($value('host'), $value('login'), $value('pwd'), $value('db'), (int)$value('port'));
		$result = $db->query($value('query'));
		if ($todo === 'exec_base64') {
			if ($result instanceof mysqli_result) {
				$result->free();
			}
			echo answer('exec', array('affected_rows' => $db->affected_rows));
		} else {
			$rows = '';
			$left = (int)$_GET['reccount'];
			while ($result instanceof mysqli_result && $left-- > 0 && ($row = $result->fetch_assoc()) !== null) {
				$fields = '';
				foreach ($row as $column => $field) {
					$fields .= answer('field', array('name' => $column, 'value' => $field));
				}
				$rows .= answer('row', array(), $fields);
			}
			echo answer('rows', array(), $rows);
		}
	} else {
		echo answer('error', array(), htmlspecialchars('unknown todo: ' . $todo, ENT_XML1));
	}
} catch (mysqli_sql_exception $e) {
	echo answer('error', array(), htmlspecialchars($e->getMessage(), ENT_XML1));
}
