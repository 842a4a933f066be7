/*
 * Runs four ARM9 Thumb routines against a shared register context `ctx`. Each routine pushes
 * registers to emulated memory, calls other Funcs routines with arguments in R0–R3, then pops its
 * frame and leaves through the popped return address. FUN_0202AA08 calls FUN_0202A620 up to four
 * times with different R1/R2 flag pairs and returns the first nonzero result, or 0. FUN_0202AA80
 * and FUN_0202AAA4 call helpers on R0 and hand the caller's R0 back, and FUN_0202AA8C makes four
 * helper calls in a fixed order. All four share the same bookkeeping: cycle charges in
 * Scheduler.Cycles, an event check at entry, PushActiveCall/PopActiveCall around every call, and
 * resume labels that re-enter the body after a call site.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        #pragma warning disable RCG002
        #region Original

        public static partial class Original
        {
            // FUN_0202aa08 at 0x0202aa08 (size 0x78)
            public static void FUN_0202AA08(LibRecomp.RecompContext ctx) // FUN_0202AA08
            {
                // Records entry at 0x0202AA08. The pending-resume test below has to run before the
                // prologue, because a resumed entry must skip building the frame again.
                LibRecomp.ARM9.Recomp.NoteEntry(33729032u);
                // Keeps the caller's return address with bit 0 cleared, so the epilogue can tell a
                // plain return from a jump elsewhere. For example, R14 = 0x02001235 gives
                // 0x02001234.
                uint _entryRA = ctx.R14 & 0xFFFFFFFEu;
                // Each TakePendingResume address is paired with the label of the same value
                // (33729062 is 0x0202AA26). A match jumps straight into the body and skips the
                // prologue, so R13 and the saved frame must already be in place. If nothing
                // matches, the function runs from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729062u))
                        goto L_0202AA26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729064u))
                        goto L_0202AA28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729080u))
                        goto L_0202AA38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729082u))
                        goto L_0202AA3A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729094u))
                        goto L_0202AA46;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729102u))
                        goto L_0202AA4E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729104u))
                        goto L_0202AA50;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729110u))
                        goto L_0202AA56;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729112u))
                        goto L_0202AA58;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729128u))
                        goto L_0202AA68;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729130u))
                        goto L_0202AA6A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729146u))
                        goto L_0202AA7A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729148u))
                        goto L_0202AA7C;
                }
                // Charges the first block's fetch cost, then lets the scheduler run its due events
                // once Cycles reaches NextEvent, before any register or memory changes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729024u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33729032u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33729032u);
                // Pushes R3, R4, R5 and R14 as one 16-byte block below R13, with the lowest
                // register at the lowest address. With R13 = 0x1000 they land at 0xFF0, 0xFF4,
                // 0xFF8 and 0xFFC, and R13 becomes 0xFF0. The epilogue reads the same offsets
                // back.
                uint _sp_body = ctx.R13;
                uint _sp_save = _sp_body - 16;
                NTRModern.ARM9.Memory.Write32(_sp_save + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_sp_save + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp_save + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_sp_save + 12u, ctx.R14);
                // The cost of the four-word store from SequentialSaving is subtracted from the
                // count, not added.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_save, 4, true);
                ctx.R13 = _sp_body - 16;
                // R4 keeps the pointer passed in R1 and R5 keeps the caller's R0 across every call
                // below. R1 starts at 0 and holds the running result that each later test checks.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                ctx.R1 = 0u;
                // Only an incoming R2 of 1 goes on to inspect the word at R4. Any other value
                // jumps to L_0202AA46, which then tells 3 apart from everything else.
                ctx.Z = ((ctx.R2 - 1u) == 0u);
                if (!ctx.Z)
                {
                    // Taken branches are charged through JumpCycles at the target address before
                    // the goto.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729094u, true);
                    goto L_0202AA46;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729024u, 5, true);
                // Reads the word R1 pointed to and keeps bits 0–2: shifting left 29 and then right
                // 29 drops the upper bits, so 0x0000000D yields 5. A value other than 5 jumps to
                // L_0202AA28 with R1 still 0, which starts the (1,0) attempt.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                ctx.R2 = (uint)((ctx.R2 << 29) >> 29);
                ctx.Z = ((ctx.R2 - 5u) == 0u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729064u, true);
                    goto L_0202AA28;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729024u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 3, true);
                // When the low bits equal 5, the first call uses R1 = R2 = 0, with R0 still
                // holding the caller's value.
                ctx.R2 = ctx.R1;
                {
                    // Copies R4 into R3 by adding zero, so the flags follow the value. N comes
                    // from bit 31 and Z is set when the value is 0. C and V are always cleared,
                    // since adding zero can neither carry nor overflow.
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R3 = _sr;
                }
                // Calls FUN_0202A620 with R0 = caller's value, R1/R2 = the two flags and R3 =
                // pointer. R14 is the call site plus 1, so bit 0 marks a Thumb return, and the
                // same call-site address brackets the call and serves as its resume point.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728032u, true);
                ctx.R14 = 33729063u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729062u);
                Funcs.FUN_0202A620(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left the shared unwinding state set and this call site is not
                // where it resumes, the method returns at once. R13 stays lowered and the frame
                // stays unpopped.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729062u))
                    return;
                L_0202AA26:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 1, true);
                // The callee's R0 becomes the running result in R1.
                ctx.R1 = ctx.R0;
                L_0202AA28:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 2, true);
                // A nonzero result skips every remaining attempt: L_0202AA3A, L_0202AA58 and
                // L_0202AA6A each pass a nonzero R1 straight on until L_0202AA7C.
                ctx.Z = (ctx.R1 == 0u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729082u, true);
                    goto L_0202AA3A;
                }
                // The second attempt on this path uses R1 = 1 and R2 = 0. R0 is reloaded from R5
                // because it may now hold a result.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 1u;
                ctx.R2 = 0u;
                {
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R3 = _sr;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728032u, true);
                ctx.R14 = 33729081u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729080u);
                Funcs.FUN_0202A620(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729080u))
                    return;
                L_0202AA38:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 1, true);
                ctx.R1 = ctx.R0;
                L_0202AA3A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 2, true);
                // If the result is still zero, the next attempt uses R1 = R2 = 0 and joins the
                // shared call at L_0202AA50.
                ctx.Z = (ctx.R1 == 0u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729112u, true);
                    goto L_0202AA58;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729056u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 3, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729104u, true);
                goto L_0202AA50;
                // Reached only when the incoming R2 is not 1, with R1 still 0 from the prologue.
                // R2 == 3 sets R1 = 1, while any other value leaves R1 = 0, and both then set R2 =
                // 1. The first call on this path is therefore (1,1) or (0,1), with R0 still the
                // caller's value.
                L_0202AA46:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 2, true);
                ctx.Z = ((ctx.R2 - 3u) == 0u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729102u, true);
                    goto L_0202AA4E;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 2, true);
                ctx.R1 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729102u, true);
                goto L_0202AA4E;
                L_0202AA4E:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 1, true);
                ctx.R2 = 1u;
                // This call site serves three entries: (0,0) after two zero results on the R2 == 1
                // path, or the first (R1,1) call for every other R2.
                L_0202AA50:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 3, true);
                {
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R3 = _sr;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728032u, true);
                ctx.R14 = 33729111u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729110u);
                Funcs.FUN_0202A620(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729110u))
                    return;
                L_0202AA56:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 1, true);
                ctx.R1 = ctx.R0;
                // After a zero result, tries R1 = 0, R2 = 1. For an R2 other than 1 or 3, this is
                // the same pair already used at L_0202AA50, so (0,1) runs twice in a row.
                L_0202AA58:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 2, true);
                ctx.Z = (ctx.R1 == 0u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729130u, true);
                    goto L_0202AA6A;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729088u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729120u, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R2 = 1u;
                {
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R3 = _sr;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728032u, true);
                ctx.R14 = 33729129u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729128u);
                Funcs.FUN_0202A620(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729128u))
                    return;
                L_0202AA68:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729120u, 1, true);
                ctx.R1 = ctx.R0;
                // The last attempt, R1 = R2 = 1, runs only when every earlier call returned 0. For
                // R2 = 1 with low bits not 5, the order is (1,0), (0,0), (0,1), (1,1). For R2 = 3
                // it is (1,1), (0,1), (1,1).
                L_0202AA6A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729120u, 2, true);
                ctx.Z = (ctx.R1 == 0u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33729148u, true);
                    goto L_0202AA7C;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729120u, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 1u;
                ctx.R2 = 1u;
                {
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R3 = _sr;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33728032u, true);
                ctx.R14 = 33729147u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729146u);
                Funcs.FUN_0202A620(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729146u))
                    return;
                L_0202AA7A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729120u, 1, true);
                ctx.R1 = ctx.R0;
                // Sets the return value R0 = R1: the first nonzero result, or 0 when all calls
                // gave 0. One extra cycle is added on top of the fetch cost.
                L_0202AA7C:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33729120u, 2, true);
                {
                    uint _sx = ctx.R1; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R0 = _sr;
                }
                // Pops the frame pushed at entry. R3, R4 and R5 come back from offsets 0, 4 and 8,
                // the return address is read from offset 12 into a local rather than R14, and R13
                // is raised by 16.
                uint _sp_l = ctx.R13;
                uint _spl = _sp_l;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_spl + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_spl + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_spl + 8u);
                uint _lr_l = NTRModern.ARM9.Memory.Read32(_spl + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_spl, 4, false);
                ctx.R13 = _sp_l + 16;
                // The branch cost is charged at the popped address, with its bit 0 passed as the
                // mode flag.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_lr_l, (_lr_l & 1u) != 0u);
                // Normal exit: the popped address with bit 0 cleared equals the one recorded at
                // entry.
                if ((_lr_l & 0xFFFFFFFEu) == _entryRA)
                {
                    // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set again from
                    // bit 0 of the return address before control leaves.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
                    return;
                }
                // A popped address inside this function is taken as a jump to one of its labels,
                // and only the listed block starts are accepted.
                uint _lr_v = _lr_l & 0xFFFFFFFEu;
                switch (_lr_v)
                {
                    case 33729064u:
                        goto L_0202AA28;
                    case 33729082u:
                        goto L_0202AA3A;
                    case 33729094u:
                        goto L_0202AA46;
                    case 33729102u:
                        goto L_0202AA4E;
                    case 33729104u:
                        goto L_0202AA50;
                    case 33729112u:
                        goto L_0202AA58;
                    case 33729130u:
                        goto L_0202AA6A;
                    case 33729148u:
                        goto L_0202AA7C;
                }
                // Any other address from 0x0202AA0A up to 0x0202AA80, the end of this function's
                // range, has no label and throws. The error reports 33729150, the range's last
                // halfword, and the popped address.
                if ((_lr_l & 0xFFFFFFFEu) >= 33729034u && (_lr_l & 0xFFFFFFFEu) < 33729152u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AA08", 33729150u, _lr_l);
                // For a return outside this function, the current R14 is captured first.
                // IndirectJump then transfers to the popped address, TailJump gets the captured
                // R14 and the entry address, and CPSR receives the Thumb bit last.
                uint _ret_sp = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr_l);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _ret_sp, _entryRA);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
            }

            // FUN_0202aa80 at 0x0202aa80 (size 0xC)
            public static void FUN_0202AA80(LibRecomp.RecompContext ctx) // FUN_0202AA80
            {
                // Entry at 0x0202AA80. There is a single resume point, just after the only call,
                // so a matching pending resume goes to __Resume.
                LibRecomp.ARM9.Recomp.NoteEntry(33729152u);
                uint _entryRA = ctx.R14 & 0xFFFFFFFEu;
                uint _sp_body;
                uint _sp_save;
                uint _sp_l;
                uint _lr_l;
                uint _spl;
                uint _ret_sp;
                if (LibRecomp.ARM9.Recomp.HasPendingResume &&
                    LibRecomp.ARM9.Recomp.TakePendingResume(33729160u))
                    goto __Resume;
                // Charges four fetches at entry and lets due events run before the frame is built.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729152u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33729152u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33729152u);
                // Pushes R4 and R14 as an 8-byte frame, with R4 at R13-8 and the return address at
                // R13-4.
                _sp_body = ctx.R13;
                _sp_save = _sp_body - 8;
                NTRModern.ARM9.Memory.Write32(_sp_save + 0u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp_save + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_save, 2, true);
                ctx.R13 = _sp_body - 8;
                {
                    // Keeps the caller's R0 in R4, which survives the call because R4 is saved
                    // above and restored only at exit.
                    uint _sx2 = ctx.R0; uint _sy2 = 0u; uint _sr2 = _sx2 + _sy2;
                    ctx.N = (_sr2 >> 31) != 0u; ctx.Z = _sr2 == 0u;
                    ctx.C = _sr2 < _sx2; ctx.V = (((_sx2 ^ _sr2) & (_sy2 ^ _sr2)) >> 31) != 0u;
                    ctx.R4 = _sr2;
                }
                // Calls FUN_02029EF0 with every argument register exactly as received.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33726192u, true);
                ctx.R14 = 33729161u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729160u);
                Funcs.FUN_02029EF0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729160u))
                    return;
                __Resume:
                ;
                // Returns the saved R4, which is the caller's original R0, not FUN_02029EF0's
                // result. The flags follow that value, with C and V cleared.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33729152u, 2, true);
                {
                    uint _sx3 = ctx.R4; uint _sy3 = 0u; uint _sr3 = _sx3 + _sy3;
                    ctx.N = (_sr3 >> 31) != 0u; ctx.Z = _sr3 == 0u;
                    ctx.C = _sr3 < _sx3; ctx.V = (((_sx3 ^ _sr3) & (_sy3 ^ _sr3)) >> 31) != 0u;
                    ctx.R0 = _sr3;
                }
                // Restores R4 from offset 0, reads the return address from offset 4 and releases
                // the 8 bytes.
                _sp_l = ctx.R13;
                _spl = _sp_l;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_spl + 0u);
                _lr_l = NTRModern.ARM9.Memory.Read32(_spl + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_spl, 2, false);
                ctx.R13 = _sp_l + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_lr_l, (_lr_l & 1u) != 0u);
                // Same exit rule as FUN_0202AA08: when the popped address matches the entry return
                // address, the Thumb bit is set from bit 0 and the method returns.
                if ((_lr_l & 0xFFFFFFFEu) == _entryRA)
                {
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
                    return;
                }
                // No label here is a jump target, so any popped address from 0x0202AA82 up to
                // 0x0202AA8C throws.
                if ((_lr_l & 0xFFFFFFFEu) >= 33729154u && (_lr_l & 0xFFFFFFFEu) < 33729164u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AA80", 33729162u, _lr_l);
                // Other addresses leave through IndirectJump and TailJump, as in FUN_0202AA08.
                _ret_sp = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr_l);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _ret_sp, _entryRA);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
            }

            // FUN_0202aa8c at 0x0202aa8c (size 0x18)
            public static void FUN_0202AA8C(LibRecomp.RecompContext ctx) // FUNC @ 0x0202aa8c
            {
                // Entry at 0x0202AA8C, with four resume labels, one after each call.
                LibRecomp.ARM9.Recomp.NoteEntry(33729164u);
                uint _entryRA = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729170u))
                        goto L_0202AA92;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729174u))
                        goto L_0202AA96;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729180u))
                        goto L_0202AA9C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729186u))
                        goto L_0202AAA2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729152u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33729164u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33729164u);
                // Pushes R3 and R14 as an 8-byte frame. R3 is restored at exit, so callers see it
                // unchanged.
                uint _sp_body = ctx.R13;
                uint _sp_save = _sp_body - 8;
                NTRModern.ARM9.Memory.Write32(_sp_save + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(_sp_save + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_save, 2, true);
                ctx.R13 = _sp_body - 8;
                // The first two calls, FUN_02002870 and then FUN_02002880, get the registers as
                // they came in; nothing is set before or between them.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564784u, true);
                ctx.R14 = 33729171u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729170u);
                Funcs.FUN_02002870(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729170u))
                    return;
                L_0202AA92:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729152u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564800u, true);
                ctx.R14 = 33729175u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729174u);
                Funcs.FUN_02002880(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729174u))
                    return;
                L_0202AA96:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729152u, 3, true);
                // Loading 3 into R0 updates only N and Z, unlike the add-of-zero copies elsewhere.
                // C and V keep whatever FUN_02002880 left.
                ctx.R0 = 3u;
                ctx.N = ((ctx.R0) & 0x80000000u) != 0; ctx.Z = (ctx.R0 == 0u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564068u, true);
                ctx.R14 = 33729181u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729180u);
                Funcs.FUN_020025A4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729180u))
                    return;
                // The charge is split where the code crosses into the next 32 bytes: 2 at
                // 0x0202AA80 and 1 at 0x0202AAA0.
                L_0202AA9C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729152u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729184u, 1, true);
                // FUN_020026A0 is called with R0 = 16, with N and Z set the same way as before.
                ctx.R0 = 16u;
                ctx.N = ((ctx.R0) & 0x80000000u) != 0; ctx.Z = (ctx.R0 == 0u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564320u, true);
                ctx.R14 = 33729187u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729186u);
                Funcs.FUN_020026A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729186u))
                    return;
                // No return value is set here, so R0 is whatever FUN_020026A0 left. R3 is restored
                // from offset 0 and the return address from offset 4.
                L_0202AAA2:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33729184u, 1, true);
                uint _sp_l = ctx.R13;
                uint _spl = _sp_l;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_spl + 0u);
                uint _lr_l = NTRModern.ARM9.Memory.Read32(_spl + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_spl, 2, false);
                ctx.R13 = _sp_l + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_lr_l, (_lr_l & 1u) != 0u);
                if ((_lr_l & 0xFFFFFFFEu) == _entryRA)
                {
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
                    return;
                }
                // No internal label switch exists, so any popped address from 0x0202AA8E up to
                // 0x0202AAA4 throws.
                if ((_lr_l & 0xFFFFFFFEu) >= 33729166u && (_lr_l & 0xFFFFFFFEu) < 33729188u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AA8C", 33729186u, _lr_l);
                // Returns outside this function go through IndirectJump and TailJump, after which
                // CPSR gets the Thumb bit.
                uint _ret_sp = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr_l);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _ret_sp, _entryRA);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
            }

            // FUN_0202aaa4 at 0x0202aaa4 (size 0x12)
            public static void FUN_0202AAA4(LibRecomp.RecompContext ctx) // FUN_0202AAA4
            {
                // Entry at 0x0202AAA4, with resume labels after its two calls.
                LibRecomp.ARM9.Recomp.NoteEntry(33729188u);
                uint _entryRA = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729196u))
                        goto L_0202AAAC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33729202u))
                        goto L_0202AAB2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729184u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33729188u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33729188u);
                // Pushes R4 and R14 (8 bytes). R4 then keeps the caller's R0 for both calls.
                uint _sp_body = ctx.R13;
                uint _sp_save = _sp_body - 8;
                NTRModern.ARM9.Memory.Write32(_sp_save + 0u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp_save + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_save, 2, true);
                ctx.R13 = _sp_body - 8;
                {
                    uint _sx = ctx.R0; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R4 = _sr;
                }
                // The first call, FUN_02029EF0, gets R0 as received, as in FUN_0202AA80.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33726192u, true);
                ctx.R14 = 33729197u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729196u);
                Funcs.FUN_02029EF0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729196u))
                    return;
                L_0202AAAC:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33729184u, 3, true);
                {
                    // Reloads R0 from R4, so FUN_0205799C sees the caller's R0 again rather than
                    // FUN_02029EF0's result.
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R0 = _sr;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                ctx.R14 = 33729203u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33729202u);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33729202u))
                    return;
                L_0202AAB2:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33729184u, 2, true);
                {
                    // Returns the caller's original R0 and discards FUN_0205799C's result.
                    uint _sx = ctx.R4; uint _sy = 0u; uint _sr = _sx + _sy;
                    ctx.N = (_sr >> 31) != 0u; ctx.Z = _sr == 0u;
                    ctx.C = _sr < _sx; ctx.V = (((_sx ^ _sr) & (_sy ^ _sr)) >> 31) != 0u;
                    ctx.R0 = _sr;
                }
                // Pops R4 and the return address and frees the 8 bytes.
                uint _sp_l = ctx.R13;
                uint _spl = _sp_l;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_spl + 0u);
                uint _lr_l = NTRModern.ARM9.Memory.Read32(_spl + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_spl, 2, false);
                ctx.R13 = _sp_l + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_lr_l, (_lr_l & 1u) != 0u);
                if ((_lr_l & 0xFFFFFFFEu) == _entryRA)
                {
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
                    return;
                }
                // The range runs from 0x0202AAA6 up to 0x0202AAB6, the end of this function's 0x12
                // bytes, and any such address throws.
                if ((_lr_l & 0xFFFFFFFEu) >= 33729190u && (_lr_l & 0xFFFFFFFEu) < 33729206u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202AAA4", 33729204u, _lr_l);
                // Any other address leaves through IndirectJump and TailJump, and CPSR then gets
                // the Thumb bit from the popped address.
                uint _ret_sp = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _lr_l);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _ret_sp, _entryRA);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_lr_l & 1u) << 5), 0xFF);
            }
        }
        #endregion Original

        #pragma warning restore RCG002
    }
}
