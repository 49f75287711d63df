<?php
// TalsaNix subscribe page: mails the command to the mailbox that TalsaNix reads (the subject is the command word,
// the sender is the visitor's address) and, when a sender is set, a confirmation to the visitor.
$pageTitle = "Newsletter";
$pageLogoURL = "";
$pageDescription = "Enter your e-mail address to subscribe to our newsletter.";
$pageSubmitText = "Subscribe";
$backText = "Back to the main page";
$backURL = "http://www.example.com/";
$resultSuccess = "Thank you, your request has been sent.";
$resultEmptyEmail = "Please enter your e-mail address.";
$resultIncorrectEmail = "The e-mail address is not valid.";
$recipientAddress = "newsletter@example.com";
$recipientSubject = "subscribe";
$confirmationFromAddress = "";
$confirmationSubject = "Newsletter";
$confirmationMessageBody = "Thank you for your request.";
$unsubscribeURL = "";
$fields = array("first" => "First name", "last" => "Last name", "company" => "Company", "phone" => "Phone");
$email = trim(isset($_REQUEST["email"]) ? $_REQUEST["email"] : (isset($_GET["UnsubscribeEmail"]) ? $_GET["UnsubscribeEmail"] : ""));
$result = "";
if ($_SERVER["REQUEST_METHOD"] == "POST") {
    if ($email == "") $result = $resultEmptyEmail;
    elseif (!filter_var($email, FILTER_VALIDATE_EMAIL)) $result = $resultIncorrectEmail;
    else {
        $body = "";
        foreach ($fields as $name => $label) $body .= $label . ": " . (isset($_POST[$name]) ? $_POST[$name] : "") . "\r\n";
        mail($recipientAddress, $recipientSubject, $body, "From: " . $email);
        if ($confirmationFromAddress != "")
            mail($email, $confirmationSubject, $confirmationMessageBody . ($unsubscribeURL != "" ? "\r\n" . str_replace("AnySubscriber@domainxyz.com", $email, $unsubscribeURL) : ""), "From: " . $confirmationFromAddress);
        $result = $resultSuccess;
    }
}
function h($s) { return htmlspecialchars($s, ENT_QUOTES, "UTF-8"); }
?>
<!DOCTYPE html>
<html><head><meta charset="utf-8"><title><?php echo h($pageTitle); ?></title><link rel="stylesheet" href="emasubscribe.css"></head>
<body>
<?php if ($pageLogoURL != "") echo '<img src="' . h($pageLogoURL) . '" alt="">'; ?>
<h1><?php echo h($pageTitle); ?></h1>
<div class="description"><?php echo h($pageDescription); ?></div>
<?php if ($result != "") echo '<p class="result">' . h($result) . '</p>'; ?>
<form method="post">
<label>E-mail <input type="email" name="email" value="<?php echo h($email); ?>"></label>
<?php foreach ($fields as $name => $label) echo '<label>' . h($label) . ' <input type="text" name="' . $name . '"></label>'; ?>
<input type="submit" value="<?php echo h($pageSubmitText); ?>">
</form>
<div id="backToMainPage"><a href="<?php echo h($backURL); ?>"><?php echo h($backText); ?></a></div>
<div class="footer"><a href="http://www.product-home.example">Powered by TalsaNix</a></div>
</body></html>
