// Save is enabled once consent is ticked and a file chosen, whose name is shown.
document.addEventListener('change', () => {
    const consent = document.getElementById('consentCheckbox'), file = document.getElementById('FormFile');
    if (!consent) return;
    document.getElementById('fileName').textContent = file.files[0]?.name ?? '';
    document.getElementById('save').disabled = !(consent.checked && file.files.length);
});
