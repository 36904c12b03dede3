# Sets the DNS servers of the connected network adapters to the addresses in dns.txt.
$ErrorActionPreference = 'Stop'
$file = Join-Path $env:LORMENIA_DNS_TOOL_DIR 'dns.txt'
$servers = @(Get-Content $file | ForEach-Object { $_.Trim() } | Where-Object { $_ })
if ($servers.Count -eq 0) { throw "No DNS server addresses in $file" }
Get-NetAdapter | Where-Object { $_.Status -eq 'Up' } | Set-DnsClientServerAddress -ServerAddresses $servers
