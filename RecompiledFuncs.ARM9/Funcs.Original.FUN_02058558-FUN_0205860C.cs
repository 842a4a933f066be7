/*
 * Each routine emulates an ARM9 Thumb subroutine on the shared register context ctx. It saves
 * registers into emulated memory as a stack frame, updates registers and flags, and adds
 * instruction costs to Scheduler.Cycles. It calls other routines by setting R14 and wrapping the
 * call in PushActiveCall and PopActiveCall. FUN_02058558 first passes a nonzero word at offset 4
 * of the object in R0 to FUN_02026CE8. It then picks one of three regions of its frame, at 0, 0xA0
 * and 0x140, from the object's address and a FUN_02026E10 result, and fills offset 4 through a
 * FUN_0202E01C, FUN_0202DD10, FUN_0202E040 sequence. It then hands offsets 4 and 8 to
 * FUN_0201B604. FUN_0205860C calls FUN_0205A5F8, stores 0x020FABAC in the object's first word,
 * calls FUN_0205862C and returns the object. Both can be re-entered mid-body: a pending resume
 * address picks a label, and a callee that unwinds makes the routine return unless TryResumeAt
 * accepts its call site.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object pointer in R0 and a value in R1 that is passed on as the second
            /// argument of FUN_0202E01C. R4, R5 and R6 hold these and the chosen buffer across
            /// every call, and they are restored from the frame before returning. R0 on return is
            /// whatever the last callee left there.
            /// </summary>
            public static void FUN_02058558(global::LibRecomp.RecompContext ctx)
            {
                global::LibRecomp.ARM9.Recomp.NoteEntry(0x02058558);
                /* push {r4, r5, r6, r14}; sub sp, sp, #0x1e0 */
                uint ret = ctx.R14 & 0xFFFFFFFE;
                // A pending resume names either a call's return site or a branch target in this
                // routine. A match jumps straight to that label and skips the prologue, so the
                // frame pushed when the routine first ran is reused and not pushed again.
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x0205856A)) { goto L0; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x02058580)) { goto L1; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x02058592)) { goto L2; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x0205859C)) { goto L3; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585A4)) { goto L4; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585A6)) { goto L5; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585B4)) { goto L6; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585BC)) { goto L7; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585C4)) { goto L8; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585C6)) { goto L9; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585D4)) { goto L10; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585DE)) { goto L11; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585E6)) { goto L12; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585F0)) { goto L13; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x020585FA)) { goto L14; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x02058602)) { goto L15; }
                }
                // This cost is charged before NoteBlock and the event check, so the entry block's
                // fetch cost counts toward the NextEvent test below.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058540, 4, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058560, 3, true);
                /* mov r5, r0 */
                /* ldr r0, [r0, #0x4] */
                /* mov r4, r1 */
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02058558);
                // Pending scheduler events run here, after the entry cost is counted and before
                // any frame is written to memory.
                if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02058558);
                uint _spg_base = ctx.R13;
                // push {r4, r5, r6, r14} becomes four word stores at SP-0x10 in ascending order,
                // with R4 lowest and R14 highest. The pop at the end reads the same four offsets
                // back.
                uint _spg_hdr = unchecked(_spg_base - 0x10);
                global::NTRModern.ARM9.Memory.Write32(unchecked(_spg_hdr + 0), ctx.R4);
                global::NTRModern.ARM9.Memory.Write32(unchecked(_spg_hdr + 4), ctx.R5);
                global::NTRModern.ARM9.Memory.Write32(unchecked(_spg_hdr + 8), ctx.R6);
                {
                    uint _spg_val = ctx.R14;
                    global::NTRModern.ARM9.Memory.Write32(unchecked(_spg_hdr + 12), _spg_val);
                }
                // The four stores are charged as one sequential burst by subtracting
                // SequentialSaving for 4 words at the frame base.
                global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(_spg_hdr, 4, true);
                // SP drops by 0x10 for the saved registers, then by 0x1E0 for locals. With SP =
                // 0x1000 on entry, the saved block sits at 0xFF0 to 0xFFF and SP ends at 0xE10, so
                // the three buffers begin at 0xE10, 0xEB0 and 0xF50.
                ctx.R13 = unchecked(_spg_base - 0x10);
                ctx.R13 = unchecked(ctx.R13 - 0x1e0);
                // R5 keeps the object and R4 keeps the incoming R1 for the whole routine, because
                // R0 and R1 are overwritten by every call.
                ctx.R5 = ctx.R0;
                // The word at offset 4 is read first; if it is nonzero it goes to FUN_02026CE8
                // before any new value is stored there.
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word(unchecked(ctx.R5 + 0x4));
                ctx.R4 = ctx.R1;
                /* cmp r0, #0x0 */
                {
                    // The compare sets all four flags as a subtraction of zero, though only Z
                    // decides the branch below.
                    uint _ca = ctx.R0;
                    uint _cb = 0x0;
                    uint _r = unchecked(_ca - _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _ca >= _cb;
                    ctx.V = ((_ca ^ _cb) & (_ca ^ _r)) >> 31 != 0;
                }
                // A zero word skips the FUN_02026CE8 call and goes straight to the address checks
                // at L0.
                if (ctx.Z) { global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205856A, true); goto L0; }
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058560, 2, true);
                /* bl #0x02026ce8 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026ce8, true);
                // The return address is the address after the bl with bit 0 set, marking Thumb
                // state. The routines here compare their popped return address against their entry
                // R14 with bit 0 cleared, so this value must match what the callee saves.
                ctx.R14 = 0x0205856B;
                // The call site stays recorded while the callee runs; PopActiveCall removes it
                // afterwards.
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x0205856A);
                Funcs.FUN_02026CE8(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee ended by unwinding, this routine returns at once unless
                // TryResumeAt accepts this call site. In that case execution continues at the next
                // label, as after a normal return.
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x0205856A)) { return; }
                L0: ;
                // L0 is reached both after the call and by the zero-word branch, so R0 may be the
                // callee's result or the zero read from offset 4; the next instruction overwrites
                // it either way.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058560, 4, true);
                /* mov r0, #0x2 */
                ctx.R0 = 0x2;
                /* lsl r0, r0, #0x18 */
                ctx.R0 = ((uint)(ctx.R0 << 24));
                /* cmp r5, r0 */
                {
                    // R5 is tested against 2 shifted left by 24, which is 0x02000000, the lower
                    // bound.
                    uint _ca = ctx.R5;
                    uint _cb = ctx.R0;
                    // Only C is computed because the branch that follows tests nothing else; N, Z
                    // and V keep their earlier values.
                    ctx.C = _ca >= _cb;
                }
                // If R5 is below 0x02000000 (unsigned), the routine goes to L9, which uses the
                // buffer at SP.
                if (!ctx.C) { global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020585c6, true); goto L9; }
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058560, 4, true);
                /* mov r0, #0x9 */
                ctx.R0 = 0x9;
                /* lsl r0, r0, #0x16 */
                ctx.R0 = ((uint)(ctx.R0 << 22));
                /* cmp r5, r0 */
                {
                    // The bound here is 9 shifted left by 22, which is 0x02400000. Z and C are
                    // both needed because the branch tests for strictly greater.
                    uint _ca = ctx.R5;
                    uint _cb = ctx.R0;
                    uint _r = unchecked(_ca - _cb);
                    ctx.Z = _r == 0;
                    ctx.C = _ca >= _cb;
                }
                // C set and Z clear means R5 is above 0x02400000 (unsigned), which also goes to
                // L9. Only 0x02000000 <= R5 <= 0x02400000 reaches FUN_02026E10. For example R5 =
                // 0x02400000 stays on this path, while 0x02400004 and 0x01FFFFFC both go to L9.
                if (ctx.C && !ctx.Z) { global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020585c6, true); goto L9; }
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058560, 3, true);
                /* add r0, r5, #0x0 */
                {
                    // Adding zero copies R5 into R0. C and V always end up false, because the sum
                    // equals R5.
                    uint _ca = ctx.R5;
                    uint _cb = 0x0;
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* bl #0x02026e10 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026e10, true);
                ctx.R14 = 0x02058581;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x02058580);
                // FUN_02026E10 gets the object pointer in R0, and its R0 result picks between the
                // buffers at SP+0x140 and SP+0xA0.
                Funcs.FUN_02026E10(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x02058580)) { return; }
                L1: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058580, 2, true);
                /* cmp r0, #0x0 */
                {
                    uint _ca = ctx.R0;
                    // Only Z is needed for the branch that follows.
                    ctx.Z = _ca == 0;
                }
                // A zero result goes to L5 and the buffer at SP+0xA0; a nonzero one falls through
                // to the buffer at SP+0x140.
                if (ctx.Z) { global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020585a6, true); goto L5; }
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058580, 7, true);
                /* ldr r2, =0x020fab58 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02058608);
                // The address comes from a literal word at 0x02058608, which is why that read's
                // cost is added. The word stored at that address becomes the third argument of
                // FUN_0202E01C.
                ctx.R2 = 0x020FAB58;
                /* add r6, sp, #0x140 */
                ctx.R6 = unchecked(ctx.R13 + 0x140);
                /* ldr r2, [r2, #0x0] */
                ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R2);
                /* mov r0, r6 */
                ctx.R0 = ctx.R6;
                /* add r1, r4, #0x0 */
                {
                    uint _ca = ctx.R4;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0202e01c */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e01c, true);
                ctx.R14 = 0x02058593;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x02058592);
                // FUN_0202E01C is called with the buffer in R0, the caller's second argument in R1
                // and the loaded word in R2. R6 holds the buffer so that it survives this and the
                // next two calls; all three paths use R6 this way.
                Funcs.FUN_0202E01C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x02058592)) { return; }
                L2: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058580, 5, true);
                /* mov r1, #0x0 */
                ctx.R1 = 0x0;
                /* add r0, r6, #0x0 */
                {
                    // Only C and V are set here, because the mvn just below sets N and Z itself.
                    uint _ca = ctx.R6;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* mvn r1, r1 */
                {
                    // mvn of 0 gives 0xFFFFFFFF, the second argument of FUN_0202DD10 on this path
                    // and on the L9 path; the L5 path passes 1 instead.
                    uint _a = ctx.R1;
                    uint _r = ~_a;
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0202dd10 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202dd10, true);
                ctx.R14 = 0x0205859D;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x0205859C);
                // FUN_0202DD10 gets the buffer and 0xFFFFFFFF, and its R0 result is what gets
                // stored at offset 4.
                Funcs.FUN_0202DD10(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x0205859C)) { return; }
                L3: ;
                // The result is written to offset 4 of the object, replacing the word checked on
                // entry, before R0 is reused for the buffer pointer.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058580, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585A0, 2, true);
                /* str r0, [r5, #0x4] */
                global::NTRModern.ARM9.Memory.Write32(unchecked(ctx.R5 + 0x4), ctx.R0);
                /* add r0, r6, #0x0 */
                {
                    uint _ca = ctx.R6;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* bl #0x0202e040 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e040, true);
                ctx.R14 = 0x020585A5;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585A4);
                // FUN_0202E040 takes only the buffer in R0. Its result is not kept, because the
                // tail at L12 reloads R0 from the object.
                Funcs.FUN_0202E040(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585A4)) { return; }
                L4: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585A0, 1, true);
                // The three buffer paths meet at L12, so from there on it no longer matters which
                // buffer was used.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020585e6, true);
                goto L12;
                L5: ;
                // L5 repeats the same FUN_0202E01C, FUN_0202DD10, FUN_0202E040 sequence on the
                // buffer at SP+0xA0.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585A0, 7, true);
                /* ldr r2, =0x020fab58 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02058608);
                ctx.R2 = 0x020FAB58;
                /* add r6, sp, #0xa0 */
                ctx.R6 = unchecked(ctx.R13 + 0xa0);
                /* ldr r2, [r2, #0x0] */
                ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R2);
                /* mov r0, r6 */
                ctx.R0 = ctx.R6;
                /* add r1, r4, #0x0 */
                {
                    uint _ca = ctx.R4;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0202e01c */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e01c, true);
                ctx.R14 = 0x020585B5;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585B4);
                Funcs.FUN_0202E01C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585B4)) { return; }
                L6: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585A0, 4, true);
                /* add r0, r6, #0x0 */
                {
                    // As before, the mov r1 below sets N and Z, so this add produces only C and V.
                    uint _ca = ctx.R6;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* mov r1, #0x1 */
                {
                    // This path passes 1 rather than 0xFFFFFFFF to FUN_0202DD10. Apart from the
                    // buffer address, this is the only argument that differs between the three
                    // paths.
                    uint _r = 0x1;
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0202dd10 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202dd10, true);
                ctx.R14 = 0x020585BD;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585BC);
                Funcs.FUN_0202DD10(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585BC)) { return; }
                L7: ;
                // The result is again stored at offset 4 before the buffer is handed to
                // FUN_0202E040.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585A0, 2, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585C0, 2, true);
                /* str r0, [r5, #0x4] */
                global::NTRModern.ARM9.Memory.Write32(unchecked(ctx.R5 + 0x4), ctx.R0);
                /* add r0, r6, #0x0 */
                {
                    uint _ca = ctx.R6;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* bl #0x0202e040 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e040, true);
                ctx.R14 = 0x020585C5;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585C4);
                Funcs.FUN_0202E040(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585C4)) { return; }
                L8: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585C0, 1, true);
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x020585e6, true);
                goto L12;
                L9: ;
                // L9 handles object addresses outside 0x02000000 to 0x02400000 and uses the buffer
                // that starts at SP itself.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585C0, 7, true);
                /* ldr r2, =0x020fab58 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02058608);
                ctx.R2 = 0x020FAB58;
                /* mov r6, sp */
                ctx.R6 = ctx.R13;
                /* ldr r2, [r2, #0x0] */
                ctx.R2 = global::LibRecomp.ARM9.Loads.Word(ctx.R2);
                /* mov r0, r6 */
                ctx.R0 = ctx.R6;
                /* add r1, r4, #0x0 */
                {
                    uint _ca = ctx.R4;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0202e01c */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e01c, true);
                ctx.R14 = 0x020585D5;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585D4);
                // The arguments match the other paths: buffer, saved R1, and the word loaded
                // through 0x020FAB58.
                Funcs.FUN_0202E01C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585D4)) { return; }
                L10: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585C0, 5, true);
                /* mov r1, #0x0 */
                ctx.R1 = 0x0;
                /* add r0, r6, #0x0 */
                {
                    uint _ca = ctx.R6;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* mvn r1, r1 */
                {
                    // Again 0xFFFFFFFF, matching the first path.
                    uint _a = ctx.R1;
                    uint _r = ~_a;
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0202dd10 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202dd10, true);
                ctx.R14 = 0x020585DF;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585DE);
                Funcs.FUN_0202DD10(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585DE)) { return; }
                L11: ;
                // Storing here means all three paths leave the FUN_0202DD10 result at offset 4
                // before reaching L12.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585C0, 1, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585E0, 3, true);
                /* str r0, [r5, #0x4] */
                global::NTRModern.ARM9.Memory.Write32(unchecked(ctx.R5 + 0x4), ctx.R0);
                /* add r0, r6, #0x0 */
                {
                    uint _ca = ctx.R6;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* bl #0x0202e040 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202e040, true);
                ctx.R14 = 0x020585E7;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585E6);
                Funcs.FUN_0202E040(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585E6)) { return; }
                L12: ;
                // L12 reloads offset 4 from memory instead of using R0, because on the
                // fall-through path R0 holds the FUN_0202E040 result.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585E0, 5, true);
                /* mov r1, r5 */
                ctx.R1 = ctx.R5;
                /* ldr r0, [r5, #0x4] */
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word(unchecked(ctx.R5 + 0x4));
                /* add r1, #0x8 */
                {
                    // R1 becomes the address of offset 8 of the object, so FUN_0201B604 gets the
                    // stored value and a pointer into the same object. With the object at
                    // 0x02100000, R1 becomes 0x02100008.
                    uint _ca = ctx.R1;
                    uint _cb = (uint)((0x8) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R1 = _r;
                }
                /* bl #0x0201b604 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201b604, true);
                ctx.R14 = 0x020585F1;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585F0);
                Funcs.FUN_0201B604(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585F0)) { return; }
                L13: ;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585E0, 2, true);
                /* cmp r0, #0x0 */
                {
                    uint _ca = ctx.R0;
                    uint _cb = 0x0;
                    uint _r = unchecked(_ca - _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _ca >= _cb;
                    ctx.V = ((_ca ^ _cb) & (_ca ^ _r)) >> 31 != 0;
                }
                // A nonzero result from FUN_0201B604 goes straight to the epilogue and leaves
                // offset 4 in place; zero leads to the cleanup below.
                if (!ctx.Z) { global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x02058602, true); goto L15; }
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585E0, 3, true);
                /* ldr r0, [r5, #0x4] */
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word(unchecked(ctx.R5 + 0x4));
                /* bl #0x02026ce8 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026ce8, true);
                // The value now at offset 4 goes to FUN_02026CE8, just as the old value did at
                // entry.
                ctx.R14 = 0x020585FB;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x020585FA);
                Funcs.FUN_02026CE8(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x020585FA)) { return; }
                L14: ;
                // Offset 4 is then cleared to 0, and R0 stays 0 as the argument of FUN_02004C7C.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x020585E0, 3, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058600, 1, true);
                /* mov r0, #0x0 */
                {
                    uint _r = 0x0;
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.R0 = _r;
                }
                /* str r0, [r5, #0x4] */
                global::NTRModern.ARM9.Memory.Write32(unchecked(ctx.R5 + 0x4), ctx.R0);
                /* bl #0x02004c7c */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004c7c, true);
                ctx.R14 = 0x02058603;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x02058602);
                Funcs.FUN_02004C7C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x02058602)) { return; }
                L15: ;
                // Adding 0x1E0 back returns SP to the saved register block, so the pop reads
                // exactly what the prologue wrote. L15 is reached both from the nonzero branch and
                // after FUN_02004C7C.
                global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058600, 2, true);
                /* add sp, #0x1e0 */
                ctx.R13 = unchecked(ctx.R13 + 0x1e0);
                /* pop {r4, r5, r6, pc} */
                uint  _sp_eb = ctx.R13;
                // _sp_lr holds the popped return address. It stays in scope after the block
                // because the T flag update after L16 reads its bit 0.
                uint _sp_lr;
                {
                    uint _ebase = _sp_eb;
                    // R4, R5 and R6 come back from the same offsets the prologue used, so the
                    // caller gets its own values back whatever the callees did with them.
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(_ebase + 0x0);
                    ctx.R5 = global::NTRModern.ARM9.Memory.Read32(_ebase + 0x4);
                    ctx.R6 = global::NTRModern.ARM9.Memory.Read32(_ebase + 0x8);
                    _sp_lr = global::NTRModern.ARM9.Memory.Read32(_ebase + 0xc);
                    // The pop is charged as a sequential burst, the same way as the push.
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(_ebase, 4, false);
                    // SP ends 0x10 above the block, which equals SP on entry. In the earlier
                    // example 0xE10 + 0x1E0 = 0xFF0, then + 0x10 = 0x1000.
                    ctx.R13 = unchecked(_sp_eb + 0x10);
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(_sp_lr, (_sp_lr & 1) != 0);
                    // This is the usual case: the popped address, with bit 0 cleared, equals the
                    // R14 this routine was entered with.
                    if ((_sp_lr & ~1u) == ret) { goto L16; }
                    // A popped address equal to one of this routine's branch targets continues at
                    // that label, as a jump inside the same routine.
                    switch (_sp_lr & ~1u) {
                    case 0x0205856a: goto L0;
                    case 0x020585a6: goto L5;
                    case 0x020585c6: goto L9;
                    case 0x020585e6: goto L12;
                    case 0x02058602: goto L15;
                    default: break;
                    }
                    // Any other address from 0x0205855A up to 0x0205860B throws JumpError. The
                    // unsigned subtraction wraps lower addresses to large values, so they skip the
                    // throw. For example 0x02058590 gives 0x36 and throws, while 0x02058550 wraps
                    // to 0xFFFFFFF6 and does not.
                    if ((_sp_lr & ~1u) - 0x0205855a < 0xb2) throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_02058558", 0x02058604, _sp_lr);
                    // R14 is captured before IndirectJump runs code at the popped address.
                    // TailJump then receives it together with the entry return address ret.
                    uint _sp_ret = ctx.R14;
                    global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, _sp_lr);
                    global::LibRecomp.ARM9.Recomp.TailJump(ctx, _sp_ret, ret);
                }
                L16: ;
                // The T flag (CPSR bit 5) is rebuilt from bit 0 of the return address, so the
                // caller continues in the instruction set that this value marks.
                ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (((uint)((_sp_lr & 1u))) << 5)), 0xFF);
            }

            /// <summary>
            /// Takes an object pointer in R0 and a value in R1 and passes both to FUN_0205A5F8. It
            /// then writes the constant 0x020FABAC into the object's first word, passes the object
            /// and the saved R1 to FUN_0205862C, and returns the object pointer in R0.
            /// </summary>
            public static void FUN_0205860C(global::LibRecomp.RecompContext ctx)
            {
                global::LibRecomp.ARM9.Recomp.NoteEntry(0x0205860C);
                /* push {r3, r4, r5, r14} */
                uint ret = ctx.R14 & 0xFFFFFFFE;
                // Both resume addresses are return sites of this routine's two calls. A match
                // skips the prologue, and the frame already in memory is reused.
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x02058616)) { goto L0; }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(0x02058622)) { goto L1; }
                }
                // The entry fetch cost is counted before the event check, as in FUN_02058558.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058600, 5, true);
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0205860C);
                if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0205860C);
                {
                    uint _spb = ctx.R13;
                    // push {r3, r4, r5, r14} puts R3 at SP-0x10 and R14 at SP-4, and the pop at
                    // the end reads the same offsets. Unlike FUN_02058558, no local space is
                    // reserved.
                    uint _spd = unchecked(_spb - 0x10);
                    global::NTRModern.ARM9.Memory.Write32(unchecked(_spd + 0), ctx.R3);
                    global::NTRModern.ARM9.Memory.Write32(unchecked(_spd + 4), ctx.R4);
                    global::NTRModern.ARM9.Memory.Write32(unchecked(_spd + 8), ctx.R5);
                    {
                        uint _val = ctx.R14;
                        global::NTRModern.ARM9.Memory.Write32(unchecked(_spd + 12), _val);
                    }
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(_spd, 4, true);
                    ctx.R13 = unchecked(_spb - 0x10);
                }
                /* mov r5, r0 */
                ctx.R5 = ctx.R0;
                /* add r4, r1, #0x0 */
                {
                    // R4 keeps the incoming R1 for the second call, while R0 and R1 reach
                    // FUN_0205A5F8 unchanged.
                    uint _ca = ctx.R1;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R4 = _r;
                }
                /* bl #0x0205a5f8 */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205a5f8, true);
                ctx.R14 = 0x02058617;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x02058616);
                // FUN_0205A5F8 is called with the caller's R0 and R1 exactly as they arrived.
                Funcs.FUN_0205A5F8(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x02058616)) { return; }
                L0: ;
                // This combined fetch cost covers instructions on both sides of 0x02058620.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058600, 5, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058620, 1, true);
                /* ldr r0, =0x020fabac */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02058628);
                // The constant is read from the literal word at 0x02058628. It is written as the
                // object's first word only after FUN_0205A5F8 has returned, so it replaces
                // whatever that call left there.
                ctx.R0 = 0x020FABAC;
                /* mov r1, r4 */
                ctx.R1 = ctx.R4;
                /* str r0, [r5, #0x0] */
                global::NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                /* add r0, r5, #0x0 */
                {
                    uint _ca = ctx.R5;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* bl #0x0205862c */
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205862c, true);
                ctx.R14 = 0x02058623;
                global::LibRecomp.ARM9.Recomp.PushActiveCall(0x02058622);
                // FUN_0205862C gets the object in R0 and the saved R1 in R1.
                Funcs.FUN_0205862C(ctx);
                global::LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(0x02058622)) { return; }
                L1: ;
                // R0 is reset to the object pointer, so the caller gets the object back whatever
                // FUN_0205862C returned.
                global::NTRModern.ARM9.Scheduler.Cycles += 1 + global::LibRecomp.ARM9.CPUTiming.FetchCycles(0x02058620, 2, true);
                /* add r0, r5, #0x0 */
                {
                    uint _ca = ctx.R5;
                    uint _cb = (uint)((0) + 0);
                    uint _r = unchecked(_ca + _cb);
                    ctx.N = ((int)_r) < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _ca;
                    ctx.V = ((_ca ^ _r) & (_cb ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                /* pop {r3, r4, r5, pc} */
                uint  _sp_f5 = ctx.R13;
                uint _sp_lr;
                {
                    // R3, R4 and R5 are restored from the frame before the return address is
                    // checked.
                    uint _ebase = _sp_f5;
                    ctx.R3 = global::NTRModern.ARM9.Memory.Read32(_ebase + 0x0);
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(_ebase + 0x4);
                    ctx.R5 = global::NTRModern.ARM9.Memory.Read32(_ebase + 0x8);
                    _sp_lr = global::NTRModern.ARM9.Memory.Read32(_ebase + 0xc);
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(_ebase, 4, false);
                    ctx.R13 = unchecked(_sp_f5 + 0x10);
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(_sp_lr, (_sp_lr & 1) != 0);
                    // Matching the entry return address finishes through L2. This routine has no
                    // internal branch targets, so there is no switch over local labels.
                    if ((_sp_lr & ~1u) == ret) { goto L2; }
                    // Addresses from 0x0205860E to 0x0205862B throw JumpError. For example
                    // 0x02058620 - 0x0205860E = 0x12, which is below 0x1E. Lower addresses wrap
                    // and skip the throw.
                    if ((_sp_lr & ~1u) - 0x0205860e < 0x1e) throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_0205860C", 0x02058624, _sp_lr);
                    // Any other target runs through IndirectJump, then TailJump with the saved R14
                    // and ret, as in FUN_02058558.
                    uint _sp_ret = ctx.R14;
                    global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, _sp_lr);
                    global::LibRecomp.ARM9.Recomp.TailJump(ctx, _sp_ret, ret);
                }
                L2: ;
                // The T flag is again taken from bit 0 of the return address.
                ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | (((uint)((_sp_lr & 1u))) << 5)), 0xFF);
            }
        }
    }
}
