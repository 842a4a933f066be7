/*
 * Two near-identical routines take a pointer in R0 and an extra value in R3. Each follows a chain
 * of loads from the object at R0 to a 24-byte-stride entry, then tests whether that entry's signed
 * word ranges overlap ranges held in a fixed block at 0x021287A0. FUN_02030980 checks words 0/12
 * and 8/20, and FUN_020309E0 checks words 0/12 and 4/16. On overlap they call FUN_0201D1D4 with R0
 * and R3 as they arrived; otherwise they add 2 to the word at R0. Throughout, they charge
 * Scheduler.Cycles, keep R3–R7 and LR in a 24-byte guest stack frame, and expose labels where
 * Recomp can resume mid-routine.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        // This is where the original recompiled functions go.
        public static partial class Original {
            /// <summary>
            /// With E the located entry and G the block at 0x021287A0, the test passes only when
            /// E[12] &gt;= G[0], E[0] &lt;= G[12], E[20] &gt;= G[8] and E[8] &lt;= G[20], all
            /// compared as signed words. Equality passes, so E[0]=10, E[12]=20 against G[0]=20,
            /// G[12]=30 still counts as overlapping on that pair. On a pass, R0 ends as whatever
            /// FUN_0201D1D4 leaves in it; on a fail, R0 ends as the advanced word.
            /// </summary>
            public static void FUN_02030980(RecompContext ctx){
                Recomp.NoteEntry(0x02030980);
                // Bit 0 is cleared so the return check at the end compares addresses alone,
                // whatever state bit the caller's LR carried.
                uint _ret_addr = ctx.R14 & ~1u;
                // When Recomp holds a pending resume for one of these addresses, execution
                // restarts at that label instead of the top, skipping the prologue and the work
                // before it.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020309AE)) goto recomp_0x020309AE;
                    if (Recomp.TakePendingResume(0x020309B2)) goto recomp_0x020309B2;
                    if (Recomp.TakePendingResume(0x020309C2)) goto recomp_0x020309C2;
                    if (Recomp.TakePendingResume(0x020309C4)) goto recomp_0x020309C4;
                    if (Recomp.TakePendingResume(0x020309C6)) goto recomp_0x020309C6;
                    if (Recomp.TakePendingResume(0x020309D2)) goto recomp_0x020309D2;
                    if (Recomp.TakePendingResume(0x020309D4)) goto recomp_0x020309D4;
                }
                // The charge for the first straight run is split at the 0x20-byte boundary
                // 0x020309A0; sixteen two-byte steps from 0x02030980 end exactly there.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030980, 16, true) + CPUTiming.FetchCycles(0x020309A0, 3, true);
                Recomp.NoteBlock(ctx, 0x02030980);
                // Pending scheduler events run before the block's work once the cycle count
                // reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030980);
                {
                    // Frame layout, lowest address first: R3, R4, R5, R6, R7, LR, six words in
                    // all. Both exit paths read it back in this order and add 24 to SP.
                    uint _sp_pre = ctx.R13;
                    uint _sp = _sp_pre - 24;
                    Memory.Write32(_sp, ctx.R3); Memory.Write32(_sp + 4, ctx.R4); Memory.Write32(_sp + 8, ctx.R5); Memory.Write32(_sp + 12, ctx.R6); Memory.Write32(_sp + 16, ctx.R7); Memory.Write32(_sp + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
                    ctx.R13 -= 24;
                }
                // R4 holds the incoming R0 for the whole routine; the false path adds to the word
                // it points at, and the call passes it back in R0.
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                // R3 is reused as scratch below, so its incoming value is parked in R7 until the
                // call needs it.
                ctx.R7 = ctx.R3;
                // No loaded pointer is checked before the next load; each result feeds straight
                // into the next Loads.Word.
                ctx.R0 = Loads.Word(ctx.R0 + 44);
                ctx.R3 = Loads.Word(ctx.R4 + 0);
                ctx.R0 += 156;
                ctx.R0 = Loads.Word(ctx.R0 + 0);
                // The byte at offset 3 of the object that the first word of R4 points to selects
                // the entry, so it ranges over 0 to 255.
                ctx.R5 = (byte)Memory.Read8(ctx.R3 + 3);
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                ctx.R3 = 24;
                ctx.R0 = ctx.R0 + 4;
                // Index times 24 is added after the +4 skip. For example, byte 2 gives 48, so E =
                // base + 4 + 48 = base + 52, and byte 255 reaches base + 6124.
                uint _mul_op_1 = ctx.R5; uint _mul_op_2 = ctx.R3;
                uint _mul_result = _mul_op_1 * _mul_op_2;
                ctx.R3 = _mul_result;
                ctx.R0 = ctx.R0 + ctx.R3;
                // Charges the literal read at 0x020309DC that supplies the constant in the next
                // line.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020309DC);
                ctx.R3 = 0x021287A0;
                ctx.R6 = Loads.Word(ctx.R0 + 12);
                // R3 keeps the block address for the later G[12], G[8] and G[20] loads, while R5
                // takes G[0].
                ctx.R5 = Loads.Word(ctx.R3);
                {
                    // Only N and V are produced, because the branch that follows tests signed
                    // less-than and reads nothing else.
                    uint _tmp_rn = (uint)(ctx.R6); uint _tmp_op2 = (uint)((uint)(ctx.R5)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                // E[12] < G[0] means E's first range ends before G's begins, so the result is
                // false.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020309AE, true);
                    goto recomp_0x020309AE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309A0, 4, true);
                ctx.R6 = Loads.Word(ctx.R0 + 0);
                ctx.R5 = Loads.Word(ctx.R3 + 12);
                {
                    // Z is produced here as well, since this branch is signed less-or-equal.
                    uint _tmp_rn = (uint)(ctx.R6); uint _tmp_op2 = (uint)((uint)(ctx.R5)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.Z = _tmp_result == 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                // E[0] <= G[12] passes the first pair and moves on to the second; otherwise
                // control falls into the false result.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020309B2, true);
                    goto recomp_0x020309B2;
                }
// The failing outcome of every comparison funnels here, either by falling through or by the jump
// from 0x020309C2.
recomp_0x020309AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309A0, 2, true);
                Recomp.NoteBlock(ctx, 0x020309AE);
                // This label is a block entry, so the event check repeats here for paths that jump
                // in.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020309AE);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020309C6, true);
                goto recomp_0x020309C6;
recomp_0x020309B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309A0, 4, true);
                // The second pair mirrors the first, using E[20] against G[8].
                ctx.R6 = Loads.Word(ctx.R0 + 20);
                ctx.R5 = Loads.Word(ctx.R3 + 8);
                {
                    uint _tmp_rn = (uint)(ctx.R6); uint _tmp_op2 = (uint)((uint)(ctx.R5)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020309C2, true);
                    goto recomp_0x020309C2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309A0, 3, true) + CPUTiming.FetchCycles(0x020309C0, 1, true);
                // R0 is overwritten with G[20]; E's address is no longer needed after this load.
                ctx.R5 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = Loads.Word(ctx.R3 + 20);
                {
                    uint _tmp_rn = (uint)(ctx.R5); uint _tmp_op2 = (uint)((uint)(ctx.R0)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.Z = _tmp_result == 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                // E[8] <= G[20] completes all four tests and sets the true result; otherwise
                // control falls into 0x020309C2.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020309C4, true);
                    goto recomp_0x020309C4;
                }
// This label only forwards to the false result.
recomp_0x020309C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309C0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020309AE, true);
                goto recomp_0x020309AE;
recomp_0x020309C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309C0, 1, true);
                ctx.R0 = 1;
// Success and failure join here with R0 holding 1 or 0.
recomp_0x020309C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309C0, 2, true);
                {
                    uint _tmp_rn = (uint)(ctx.R0);
                    ctx.Z = _tmp_rn == 0;
                }
                // A zero result skips the call and takes the advancing path.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020309D4, true);
                    goto recomp_0x020309D4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309C0, 4, true);
                // The callee gets the incoming R0 and R3 back, and R1 and R2 unchanged from entry,
                // since this routine never writes them.
                ctx.R0 = ctx.R4;
                {
                    // Adding 0 copies R7 into R3 while setting the flags from it.
                    uint _add_rn = ctx.R7; uint _add_op2 = 0;
                    uint _add_result = _add_rn + _add_op2;
                    ctx.R3 = _add_result;
                    ctx.N = (int)_add_result < 0;
                    ctx.Z = _add_result == 0;
                    ctx.C = _add_result < _add_rn;
                    ctx.V = ((((int)_add_rn ^ (int)_add_result) & ((int)_add_op2 ^ (int)_add_result))) < 0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D1D4, true);
                // The return address is the label below with bit 0 set; PushActiveCall records the
                // same site without that bit.
                ctx.R14 = 0x020309D3;
                Recomp.PushActiveCall(0x020309D2);
                RecompiledFuncs.ARM9.Funcs.FUN_0201D1D4(ctx);
                Recomp.PopActiveCall();
                // If Recomp is unwinding after the call and declines to resume at 0x020309D2, the
                // routine returns at once, leaving its frame unpopped.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020309D2)) return;
recomp_0x020309D2:
                uint _jp;
                {
                    // The extra 1 is charged on top of the fetch for the pop.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020309C0, 1, true);
                    {
                        uint _sp_pre = ctx.R13;
                        uint _sp = _sp_pre;
                        // The saved LR slot is read into _jp rather than into a register, so it
                        // can be checked before control leaves.
                        ctx.R3 = Memory.Read32(_sp); ctx.R4 = Memory.Read32(_sp + 4); ctx.R5 = Memory.Read32(_sp + 8); ctx.R6 = Memory.Read32(_sp + 12); ctx.R7 = Memory.Read32(_sp + 16); _jp = Memory.Read32(_sp + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                        ctx.R13 = _sp_pre + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jp, (_jp & 1) != 0);
                        // A popped address equal to the entry return address is an ordinary
                        // return; anything else means the frame was changed.
                        if ((_jp & ~1u) != _ret_addr) {
                            // A changed address that matches a label inside this routine continues
                            // there.
                            switch (_jp & ~1u) {
                            case 0x020309AE: goto recomp_0x020309AE;
                            case 0x020309B2: goto recomp_0x020309B2;
                            case 0x020309C2: goto recomp_0x020309C2;
                            case 0x020309C4: goto recomp_0x020309C4;
                            case 0x020309C6: goto recomp_0x020309C6;
                            case 0x020309D4: goto recomp_0x020309D4;
                            default: break;
                            }
                            // An address inside the routine's span that is no label cannot be
                            // entered, so JumpError is thrown naming the pop site.
                            if ((_jp & ~1u) is >= 0x02030982 and < 0x020309E0)
                                throw Recomp.JumpError("FUN_02030980", 0x020309D2, _jp);
                            // R14 is captured before IndirectJump so TailJump gets the value as it
                            // stood at the pop.
                            uint _func = ctx.R14;
                            Recomp.IndirectJump(ctx, _jp);
                            Recomp.TailJump(ctx, _func, _ret_addr);
                        }
                    }
                }
                // CPSR bit 5 is the ARM Thumb state bit; it is set from bit 0 of the popped
                // address, as an interworking return does.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jp & 1u) << 5), 0b11111111);
                return;
// Reached when the tests fail; R4 still holds the incoming R0 here, because the frame has not been
// popped yet.
recomp_0x020309D4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020309C0, 4, true);
                ctx.R0 = Loads.Word(ctx.R4);
                {
                    // The word is advanced by 2 with flags set. If it held 0xFFFFFFFF, the sum
                    // wraps to 1 and C becomes true.
                    uint _add_rn = ctx.R0; uint _add_op2 = 2;
                    uint _add_result = _add_rn + _add_op2;
                    ctx.R0 = _add_result;
                    ctx.N = (int)_add_result < 0;
                    ctx.Z = _add_result == 0;
                    ctx.C = _add_result < _add_rn;
                    ctx.V = ((((int)_add_rn ^ (int)_add_result) & ((int)_add_op2 ^ (int)_add_result))) < 0;
                }
                // The advanced value is written back and also stays in R0 as the returned value.
                Memory.Write32(ctx.R4, ctx.R0);
                {
                    {
                        uint _sp_pre = ctx.R13;
                        uint _sp = _sp_pre;
                        ctx.R3 = Memory.Read32(_sp); ctx.R4 = Memory.Read32(_sp + 4); ctx.R5 = Memory.Read32(_sp + 8); ctx.R6 = Memory.Read32(_sp + 12); ctx.R7 = Memory.Read32(_sp + 16); _jp = Memory.Read32(_sp + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                        ctx.R13 = _sp_pre + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jp, (_jp & 1) != 0);
                        if ((_jp & ~1u) != _ret_addr) {
                            switch (_jp & ~1u) {
                            case 0x020309AE: goto recomp_0x020309AE;
                            case 0x020309B2: goto recomp_0x020309B2;
                            case 0x020309C2: goto recomp_0x020309C2;
                            case 0x020309C4: goto recomp_0x020309C4;
                            case 0x020309C6: goto recomp_0x020309C6;
                            case 0x020309D4: goto recomp_0x020309D4;
                            default: break;
                            }
                            // The pop site reported on this path is 0x020309DA rather than
                            // 0x020309D2.
                            if ((_jp & ~1u) is >= 0x02030982 and < 0x020309E0)
                                throw Recomp.JumpError("FUN_02030980", 0x020309DA, _jp);
                            uint _func = ctx.R14;
                            Recomp.IndirectJump(ctx, _jp);
                            Recomp.TailJump(ctx, _func, _ret_addr);
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jp & 1u) << 5), 0b11111111);
                return;
            }

            /// <summary>
            /// Same flow as FUN_02030980, but the second range pair uses other offsets: the test
            /// passes only when E[12] &gt;= G[0], E[0] &lt;= G[12], E[16] &gt;= G[4] and E[4] &lt;=
            /// G[16], all signed with equality passing.
            /// </summary>
            public static void FUN_020309E0(RecompContext ctx){
                Recomp.NoteEntry(0x020309E0);
                // Kept with bit 0 cleared for the same address-only comparison at the pops.
                uint _ret_addr = ctx.R14 & ~1u;
                // Resume targets are this routine's own labels, each 0x60 above its counterpart in
                // FUN_02030980.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02030A0E)) goto recomp_0x02030A0E;
                    if (Recomp.TakePendingResume(0x02030A12)) goto recomp_0x02030A12;
                    if (Recomp.TakePendingResume(0x02030A22)) goto recomp_0x02030A22;
                    if (Recomp.TakePendingResume(0x02030A24)) goto recomp_0x02030A24;
                    if (Recomp.TakePendingResume(0x02030A26)) goto recomp_0x02030A26;
                    if (Recomp.TakePendingResume(0x02030A32)) goto recomp_0x02030A32;
                    if (Recomp.TakePendingResume(0x02030A34)) goto recomp_0x02030A34;
                }
                // Split at the 0x20-byte boundary 0x02030A00, sixteen two-byte steps past
                // 0x020309E0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020309E0, 16, true) + CPUTiming.FetchCycles(0x02030A00, 3, true);
                Recomp.NoteBlock(ctx, 0x020309E0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020309E0);
                {
                    // Same six-word frame: R3 through R7, then LR at SP+20.
                    uint _sp_pre = ctx.R13;
                    uint _sp = _sp_pre - 24;
                    Memory.Write32(_sp, ctx.R3); Memory.Write32(_sp + 4, ctx.R4); Memory.Write32(_sp + 8, ctx.R5); Memory.Write32(_sp + 12, ctx.R6); Memory.Write32(_sp + 16, ctx.R7); Memory.Write32(_sp + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, true);
                    ctx.R13 -= 24;
                }
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                ctx.R7 = ctx.R3;
                // The pointer chain matches the other routine: offsets 4, 44, +156, 0 and 12, then
                // 4 + 24 times the byte at offset 3.
                ctx.R0 = Loads.Word(ctx.R0 + 44);
                ctx.R3 = Loads.Word(ctx.R4 + 0);
                ctx.R0 += 156;
                ctx.R0 = Loads.Word(ctx.R0 + 0);
                ctx.R5 = (byte)Memory.Read8(ctx.R3 + 3);
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                ctx.R3 = 24;
                ctx.R0 = ctx.R0 + 4;
                uint _mul_op_1 = ctx.R5; uint _mul_op_2 = ctx.R3;
                uint _mul_result = _mul_op_1 * _mul_op_2;
                ctx.R3 = _mul_result;
                ctx.R0 = ctx.R0 + ctx.R3;
                // Charges the literal read at 0x02030A3C, which supplies the block address.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030A3C);
                ctx.R3 = 0x021287A0;
                ctx.R6 = Loads.Word(ctx.R0 + 12);
                ctx.R5 = Loads.Word(ctx.R3);
                {
                    // Flags are limited to N and V, matching the signed less-than branch.
                    uint _tmp_rn = (uint)(ctx.R6); uint _tmp_op2 = (uint)((uint)(ctx.R5)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A0E, true);
                    goto recomp_0x02030A0E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A00, 4, true);
                // The first pair is identical to the other routine: E[0] against G[12].
                ctx.R6 = Loads.Word(ctx.R0 + 0);
                ctx.R5 = Loads.Word(ctx.R3 + 12);
                {
                    uint _tmp_rn = (uint)(ctx.R6); uint _tmp_op2 = (uint)((uint)(ctx.R5)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.Z = _tmp_result == 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A12, true);
                    goto recomp_0x02030A12;
                }
// Every failing comparison lands here, including the backward jump from 0x02030A22.
recomp_0x02030A0E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A00, 2, true);
                Recomp.NoteBlock(ctx, 0x02030A0E);
                // The event check repeats at this block entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030A0E);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A26, true);
                goto recomp_0x02030A26;
recomp_0x02030A12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A00, 4, true);
                // The second pair differs from FUN_02030980 here: E[16] is compared with G[4].
                ctx.R6 = Loads.Word(ctx.R0 + 16);
                ctx.R5 = Loads.Word(ctx.R3 + 4);
                {
                    uint _tmp_rn = (uint)(ctx.R6); uint _tmp_op2 = (uint)((uint)(ctx.R5)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A22, true);
                    goto recomp_0x02030A22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A00, 3, true) + CPUTiming.FetchCycles(0x02030A20, 1, true);
                // R0 loses the entry address here, since G[16] is the last operand needed.
                ctx.R5 = Loads.Word(ctx.R0 + 4);
                ctx.R0 = Loads.Word(ctx.R3 + 16);
                {
                    uint _tmp_rn = (uint)(ctx.R5); uint _tmp_op2 = (uint)((uint)(ctx.R0)); uint _tmp_result = _tmp_rn - _tmp_op2;
                    ctx.N = (int)_tmp_result < 0;
                    ctx.Z = _tmp_result == 0;
                    ctx.V = ((((int)_tmp_rn ^ (int)(_tmp_op2)) & ((int)_tmp_rn ^ (int)_tmp_result))) < 0;
                }
                // Less-or-equal passes, so E[4] equal to G[16] still yields 1.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A24, true);
                    goto recomp_0x02030A24;
                }
// This label only routes to the false result.
recomp_0x02030A22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A20, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A0E, true);
                goto recomp_0x02030A0E;
recomp_0x02030A24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A20, 1, true);
                ctx.R0 = 1;
// Both outcomes join with R0 at 0 or 1 before the zero test.
recomp_0x02030A26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A20, 2, true);
                {
                    uint _tmp_rn = (uint)(ctx.R0);
                    ctx.Z = _tmp_rn == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030A34, true);
                    goto recomp_0x02030A34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030A20, 4, true);
                // The incoming R0 goes back into R0 and the parked R3 into R3 for FUN_0201D1D4.
                ctx.R0 = ctx.R4;
                {
                    uint _add_rn = ctx.R7; uint _add_op2 = 0;
                    uint _add_result = _add_rn + _add_op2;
                    ctx.R3 = _add_result;
                    ctx.N = (int)_add_result < 0;
                    ctx.Z = _add_result == 0;
                    ctx.C = _add_result < _add_rn;
                    ctx.V = ((((int)_add_rn ^ (int)_add_result) & ((int)_add_op2 ^ (int)_add_result))) < 0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D1D4, true);
                // The return address is the label 0x02030A32 with bit 0 set.
                ctx.R14 = 0x02030A33;
                Recomp.PushActiveCall(0x02030A32);
                RecompiledFuncs.ARM9.Funcs.FUN_0201D1D4(ctx);
                Recomp.PopActiveCall();
                // An unwind that is not resumed at 0x02030A32 returns immediately, leaving the
                // frame unpopped.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02030A32)) return;
recomp_0x02030A32:
                uint _jp;
                {
                    // The pop costs one cycle plus the fetch, with the sequential saving
                    // subtracted below.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030A20, 1, true);
                    {
                        uint _sp_pre = ctx.R13;
                        uint _sp = _sp_pre;
                        ctx.R3 = Memory.Read32(_sp); ctx.R4 = Memory.Read32(_sp + 4); ctx.R5 = Memory.Read32(_sp + 8); ctx.R6 = Memory.Read32(_sp + 12); ctx.R7 = Memory.Read32(_sp + 16); _jp = Memory.Read32(_sp + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                        ctx.R13 = _sp_pre + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jp, (_jp & 1) != 0);
                        // Only a popped address differing from the entry LR leads into the label
                        // switch, the range check or the indirect jump.
                        if ((_jp & ~1u) != _ret_addr) {
                            switch (_jp & ~1u) {
                            case 0x02030A0E: goto recomp_0x02030A0E;
                            case 0x02030A12: goto recomp_0x02030A12;
                            case 0x02030A22: goto recomp_0x02030A22;
                            case 0x02030A24: goto recomp_0x02030A24;
                            case 0x02030A26: goto recomp_0x02030A26;
                            case 0x02030A34: goto recomp_0x02030A34;
                            default: break;
                            }
                            // This routine's span is 0x020309E2 up to but excluding 0x02030A40;
                            // unknown targets inside it are rejected.
                            if ((_jp & ~1u) is >= 0x020309E2 and < 0x02030A40)
                                throw Recomp.JumpError("FUN_020309E0", 0x02030A32, _jp);
                            uint _func = ctx.R14;
                            Recomp.IndirectJump(ctx, _jp);
                            Recomp.TailJump(ctx, _func, _ret_addr);
                        }
                    }
                }
                // The Thumb bit follows bit 0 of the popped address before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jp & 1u) << 5), 0b11111111);
                return;
// The failing path advances the word at R4 by 2 and returns the new value in R0.
recomp_0x02030A34:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030A20, 4, true);
                ctx.R0 = Loads.Word(ctx.R4);
                {
                    uint _add_rn = ctx.R0; uint _add_op2 = 2;
                    uint _add_result = _add_rn + _add_op2;
                    ctx.R0 = _add_result;
                    ctx.N = (int)_add_result < 0;
                    ctx.Z = _add_result == 0;
                    ctx.C = _add_result < _add_rn;
                    ctx.V = ((((int)_add_rn ^ (int)_add_result) & ((int)_add_op2 ^ (int)_add_result))) < 0;
                }
                // The write happens before the pop, while R4 still points at the incoming object.
                Memory.Write32(ctx.R4, ctx.R0);
                {
                    {
                        uint _sp_pre = ctx.R13;
                        uint _sp = _sp_pre;
                        ctx.R3 = Memory.Read32(_sp); ctx.R4 = Memory.Read32(_sp + 4); ctx.R5 = Memory.Read32(_sp + 8); ctx.R6 = Memory.Read32(_sp + 12); ctx.R7 = Memory.Read32(_sp + 16); _jp = Memory.Read32(_sp + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                        ctx.R13 = _sp_pre + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_jp, (_jp & 1) != 0);
                        if ((_jp & ~1u) != _ret_addr) {
                            switch (_jp & ~1u) {
                            case 0x02030A0E: goto recomp_0x02030A0E;
                            case 0x02030A12: goto recomp_0x02030A12;
                            case 0x02030A22: goto recomp_0x02030A22;
                            case 0x02030A24: goto recomp_0x02030A24;
                            case 0x02030A26: goto recomp_0x02030A26;
                            case 0x02030A34: goto recomp_0x02030A34;
                            default: break;
                            }
                            // This pop reports 0x02030A3A as its site in JumpError.
                            if ((_jp & ~1u) is >= 0x020309E2 and < 0x02030A40)
                                throw Recomp.JumpError("FUN_020309E0", 0x02030A3A, _jp);
                            uint _func = ctx.R14;
                            Recomp.IndirectJump(ctx, _jp);
                            Recomp.TailJump(ctx, _func, _ret_addr);
                        }
                    }
                }
                // CPSR bit 5 is set from bit 0 of _jp on this exit too.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jp & 1u) << 5), 0b11111111);
                return;
            }
        }
    }
}
