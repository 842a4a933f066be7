/*
 * Runs one ARM Thumb routine against the shared register context. It saves R3–R7 and LR and
 * reserves a 96-byte local area. It then uses its four register arguments and one stack argument
 * to fill fields of a structure reached through a pointer stored at address 35250668. Each call to
 * another routine is bracketed by PushActiveCall/PopActiveCall, so that an unwind can resume at
 * the label just after it, and every block charges its fetch and memory costs to Scheduler.Cycles.
 * It then loops, re-reading the halfword at 34771354 until bit 0 or bit 1 is set, and on each pass
 * adjusts fields 660 and 664 of the structure from bits of the halfword at 34771358, clamping them
 * to bounds computed earlier. On exit it returns R4 in R0, pops the saved registers, and either
 * returns normally or dispatches the popped address to a label, a JumpError or an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Register arguments arrive in R0–R3 of ctx and a fifth argument sits on the guest
            /// stack; the result is left in R0. Control can also enter part-way through the body
            /// when a resume is pending, through the table that follows.
            /// </summary>
            public static void FUN_020405C0(LibRecomp.RecompContext ctx) {
                // 33818048 is the entry address, the same value the method name carries in
                // hexadecimal.
                Recomp.NoteEntry(33818048u);
                // Bit 0 of LR marks Thumb state, so it is cleared to get the plain address; the
                // epilogue compares the popped return address against this value to tell an
                // ordinary return from any other.
                uint returnAddress = ctx.R14 & ~1u;
                // While a resume is pending, each TakePendingResume tests one address and on a
                // match jumps straight to that label. The addresses are the points just after each
                // call plus the branch targets listed in the epilogue's dispatch. The prologue is
                // skipped on that path, so the frame set up below is not rebuilt.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33818066u)) goto L_020405D2;
                    if (Recomp.TakePendingResume(33818084u)) goto L_020405E4;
                    if (Recomp.TakePendingResume(33818092u)) goto L_020405EC;
                    if (Recomp.TakePendingResume(33818138u)) goto L_0204061A;
                    if (Recomp.TakePendingResume(33818142u)) goto L_0204061E;
                    if (Recomp.TakePendingResume(33818148u)) goto L_02040624;
                    if (Recomp.TakePendingResume(33818152u)) goto L_02040628;
                    if (Recomp.TakePendingResume(33818162u)) goto L_02040632;
                    if (Recomp.TakePendingResume(33818172u)) goto L_0204063C;
                    if (Recomp.TakePendingResume(33818176u)) goto L_02040640;
                    if (Recomp.TakePendingResume(33818178u)) goto L_02040642;
                    if (Recomp.TakePendingResume(33818196u)) goto L_02040654;
                    if (Recomp.TakePendingResume(33818212u)) goto L_02040664;
                    if (Recomp.TakePendingResume(33818268u)) goto L_0204069C;
                    if (Recomp.TakePendingResume(33818282u)) goto L_020406AA;
                    if (Recomp.TakePendingResume(33818284u)) goto L_020406AC;
                    if (Recomp.TakePendingResume(33818302u)) goto L_020406BE;
                    if (Recomp.TakePendingResume(33818320u)) goto L_020406D0;
                    if (Recomp.TakePendingResume(33818334u)) goto L_020406DE;
                    if (Recomp.TakePendingResume(33818352u)) goto L_020406F0;
                    if (Recomp.TakePendingResume(33818356u)) goto L_020406F4;
                    if (Recomp.TakePendingResume(33818448u)) goto L_02040750;
                    if (Recomp.TakePendingResume(33818464u)) goto L_02040760;
                    if (Recomp.TakePendingResume(33818472u)) goto L_02040768;
                    if (Recomp.TakePendingResume(33818474u)) goto L_0204076A;
                    if (Recomp.TakePendingResume(33818492u)) goto L_0204077C;
                    if (Recomp.TakePendingResume(33818530u)) goto L_020407A2;
                    if (Recomp.TakePendingResume(33818542u)) goto L_020407AE;
                    if (Recomp.TakePendingResume(33818556u)) goto L_020407BC;
                    if (Recomp.TakePendingResume(33818562u)) goto L_020407C2;
                    if (Recomp.TakePendingResume(33818568u)) goto L_020407C8;
                    if (Recomp.TakePendingResume(33818620u)) goto L_020407FC;
                    if (Recomp.TakePendingResume(33818646u)) goto L_02040816;
                    if (Recomp.TakePendingResume(33818650u)) goto L_0204081A;
                    if (Recomp.TakePendingResume(33818664u)) goto L_02040828;
                    if (Recomp.TakePendingResume(33818680u)) goto L_02040838;
                    if (Recomp.TakePendingResume(33818688u)) goto L_02040840;
                }
                // The first block's fetch cost is charged before the event check. Any event that
                // comes due by then is handled before the prologue touches guest memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(33818048u, 9, true);
                Recomp.NoteBlock(ctx, 33818048u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33818048u);
                // Pushes R3–R7 and LR as six words from SP-24 upward: R3 goes lowest and LR goes
                // at frame+20, the same order the epilogue reads them back.
                uint frame = ctx.R13 - 24u;
                Write32(frame, ctx.R3);
                Write32(frame + 4u, ctx.R4);
                Write32(frame + 8u, ctx.R5);
                Write32(frame + 12u, ctx.R6);
                Write32(frame + 16u, ctx.R7);
                Write32(frame + 20u, ctx.R14);
                // The six stores form one multiple-store, so the amount from SequentialSaving is
                // taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = frame;
                // The local area is 96 bytes. [SP] holds the fifth argument for FUN_020CCAA0,
                // [SP+4] the R0 argument, [SP+8] the R2 argument and [SP+12] a loop bound. [SP+16]
                // to [SP+56] hold cached field offsets, and SP+60 and SP+80 are buffers passed to
                // callees.
                ctx.R13 -= 96u;
                // R0 and R2 are spilled to the stack and R1 and R3 are moved into R7 and R4. R4–R7
                // are callee-saved under the ARM calling convention, so these values survive the
                // calls below.
                Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 1u;
                ctx.R7 = ctx.R1;
                Write32(ctx.R13 + 8u, ctx.R2);
                {
                    // Adding zero copies R3 into R4 and sets the flags as ADDS would. N and Z come
                    // from the value, and C and V end false here because adding 0 can neither
                    // carry nor overflow.
                    uint _p0 = ctx.R3;
                    uint _p1 = 0u;
                    uint _r = _p0 + _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R4 = _r;
                }
                // Each call follows one pattern: charge the branch, set LR to the address after
                // the call with bit 0 set for Thumb (33818066 + 1 = 33818067), register the call
                // site, invoke the routine, then unregister it.
                Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, true);
                ctx.R14 = 33818067u;
                Recomp.PushActiveCall(33818066u);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind, TryResumeAt decides whether the unwind stops at
                // this call site. If it does not, this method returns at once and leaves the rest
                // to outer frames. Every later call repeats this check with its own address.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818066u)) return;
                L_020405D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818048u, 7, true) + CPUTiming.FetchCycles(33818080u, 2, true);
                // After a call returns, the fetch cost of the next block is charged first, then a
                // separate read cost for each literal word loaded.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                // The word at 35250668 is the pointer to the structure this routine fills. R6 = 9
                // << 6 = 576 is a field offset, so R0 becomes pointer + 576.
                ctx.R0 = 35250668u;
                ctx.R6 = 9u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R6 <<= 6;
                {
                    // This pointer add updates only C and V. N and Z are then set false explicitly
                    // before the call.
                    uint _p0 = ctx.R0;
                    uint _p1 = ctx.R6;
                    uint _r = _p0 + _p1;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                // The arguments are R0 = pointer + 576, R1 = 1 and R2 = 132. The second
                // FUN_0206BF14 call at L_02040654 uses offset 624 with 131 or 130.
                ctx.R1 = 1u;
                ctx.N = false;
                ctx.Z = false;
                ctx.R2 = 132u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 33818085u;
                Recomp.PushActiveCall(33818084u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818084u)) return;
                L_020405E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818080u, 4, true);
                // R1 gets back the original R0 argument from [SP+4], and R0 is the address of the
                // local buffer at SP+80, which later steps read.
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = ctx.R13 + 80u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33818093u;
                Recomp.PushActiveCall(33818092u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818092u)) return;
                L_020405EC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818080u, 10, true) + CPUTiming.FetchCycles(33818112u, 4, true);
                // SP+60 + 22 is SP+82, byte 2 of the SP+80 buffer that FUN_0203C8C0 received. Its
                // value is stored to field 576 + 32 = 608.
                ctx.R0 = ctx.R13 + 60u;
                ctx.R2 = Read8(ctx.R0 + 22u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                // The pointer is loaded afresh through its address before each store instead of
                // being kept in a register, so a change to it made by any callee is picked up.
                ctx.R0 = 35250668u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R0 += 32u;
                Write32(ctx.R1 + ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                // R6 becomes 576 + 36 = 612, and field 612 gets the original R0 argument. R6 is
                // reassigned at L_02040654 before it is read again.
                ctx.R6 += 36u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                {
                    // This is an unsigned compare of R7, the R1 argument, with 4; C && !Z is ARM's
                    // HI condition. Any value above 4, including one that would be negative as
                    // signed, skips the table and reaches L_02040642 with R5 still holding its
                    // value from entry.
                    uint _p0 = ctx.R7;
                    uint _p1 = 4u;
                    uint _r = _p0 - _p1;
                    ctx.Z = _r == 0u;
                    ctx.C = _p0 >= _p1;
                }
                Write32(ctx.R1 + ctx.R6, ctx.R0);
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818178u, true);
                    goto L_02040642;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818112u, 6, true);
                {
                    // R7 is copied into R0 as the table index, which lies between 0 and 4 on this
                    // path.
                    uint _p0 = ctx.R7;
                    uint _p1 = 0u;
                    uint _r = _p0 + _p1;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                // R0 + 33818126 + 6 addresses byte number R7 of a table at 33818132. That byte is
                // sign-extended from 16 bits, which leaves any byte value unchanged, and is then
                // added to 33818134 to form the target.
                ctx.R0 += 33818126u;
                ctx.R0 = Read8(ctx.R0 + 6u);
                ctx.R0 <<= 16;
                {
                    uint _r = (uint)((int)ctx.R0 >> 16);
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = (ctx.R0 & 32768u) != 0u;
                    ctx.R0 = _r;
                }
                // Only five targets are accepted, compared with bit 0 cleared; any other sum
                // raises SwitchError instead of jumping.
                uint tableTarget = 33818134u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
                switch (tableTarget & ~1u) {
                    case 33818138u: goto L_0204061A;
                    case 33818142u: goto L_0204061E;
                    case 33818152u: goto L_02040628;
                    case 33818172u: goto L_0204063C;
                    case 33818176u: goto L_02040640;
                }
                throw Recomp.SwitchError("FUN_020405C0", 33818130u, tableTarget);
                L_0204061A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818112u, 2, true);
                ctx.R5 = Loads.Word(ctx.R13 + 84u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33818178u, true);
                goto L_02040642;
                L_0204061E:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818112u, 1, true) + CPUTiming.FetchCycles(33818144u, 2, true);
                ctx.R0 = ctx.R13 + 80u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33810712u, true);
                ctx.R14 = 33818149u;
                Recomp.PushActiveCall(33818148u);
                Funcs.FUN_0203E918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818148u)) return;
                L_02040624:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818144u, 2, true);
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33818178u, true);
                goto L_02040642;
                L_02040628:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818144u, 5, true);
                ctx.R5 = ctx.R13 + 60u;
                {
                    uint _p0 = ctx.R5;
                    uint _p1 = 0u;
                    uint _r = _p0 + _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                ctx.R1 = ctx.R13 + 80u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
                ctx.R14 = 33818163u;
                Recomp.PushActiveCall(33818162u);
                Funcs.FUN_02075EAC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818162u)) return;
                L_02040632:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818144u, 5, true);
                // Byte 14 of the SP+60 buffer, times 4, indexes a word table at 34495488. For
                // example, a byte value of 3 reads the word at 34495488 + 12 into R5.
                ctx.R0 = Read8(ctx.R5 + 14u);
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818700u);
                ctx.R0 = 34495488u;
                ctx.R5 = Loads.Word(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33818178u, true);
                goto L_02040642;
                L_0204063C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818144u, 2, true);
                ctx.R5 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33818178u, true);
                goto L_02040642;
                L_02040640:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818176u, 1, true);
                ctx.R5 = Loads.Word(ctx.R13 + 120u);
                L_02040642:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818176u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                ctx.R2 = 131u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 154u;
                ctx.R0 <<= 2;
                Write32(ctx.R1 + ctx.R0, ctx.R5);
                // Only Z is updated here. R2 stays 131 unless R7 equals 3, in which case it
                // becomes 130 for the call at L_02040654.
                ctx.Z = ctx.R7 - 3u == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818196u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818176u, 1, true);
                    ctx.R2 = 130u;
                }
                L_02040654:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818176u, 6, true) + CPUTiming.FetchCycles(33818208u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                // R6 = 39 << 4 = 624 is the base of a second field block. It stays 624 until the
                // R7 == 3 path adds 40 to it.
                ctx.R6 = 39u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R6 <<= 4;
                {
                    uint _p0 = ctx.R0;
                    uint _p1 = ctx.R6;
                    uint _r = _p0 + _p1;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 33818213u;
                Recomp.PushActiveCall(33818212u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818212u)) return;
                L_02040664:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818208u, 14, true) + CPUTiming.FetchCycles(33818240u, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                // Fields relative to 624 are set in turn: +32 (656) gets the R2 argument, +36
                // (660) gets R4, +40 (664) gets 2 and +16 (640) gets 0.
                ctx.R1 = ctx.R6;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                ctx.R1 += 32u;
                Write32(ctx.R2 + ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                // R5 = 2 is both the value stored at field 664 and, in the loop, the lower bound
                // for that field.
                ctx.R5 = 2u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R0 += 36u;
                Write32(ctx.R1 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R0 += 40u;
                Write32(ctx.R1 + ctx.R0, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R1 = 35250668u;
                ctx.R0 = 0u;
                ctx.R2 = Loads.Word(ctx.R1);
                ctx.R1 = ctx.R6;
                ctx.R1 += 16u;
                Write32(ctx.R2 + ctx.R1, ctx.R0);
                {
                    // This is a full compare of R7 with 3, though only Z is used. When R7 is not
                    // 3, the upper bound R7 is replaced by 3 and field 664 keeps the value 2.
                    uint _p0 = ctx.R7;
                    uint _p1 = 3u;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _p0 >= _p1;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818282u, true);
                    goto L_020406AA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818240u, 3, true);
                // On the R7 == 3 path, FUN_0203D090 gets the R2 argument and its result plus 6
                // becomes the new R7; a result of 4 gives R7 = 10. Field 664 and the lower bound
                // R5 both become 5.
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33804432u, true);
                ctx.R14 = 33818269u;
                Recomp.PushActiveCall(33818268u);
                Funcs.FUN_0203D090(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818268u)) return;
                L_0204069C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818240u, 2, true) + CPUTiming.FetchCycles(33818272u, 5, true);
                ctx.R7 = ctx.R0 + 6u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                ctx.R0 = 35250668u;
                ctx.R5 = 5u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R6 += 40u;
                Write32(ctx.R0 + ctx.R6, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33818284u, true);
                goto L_020406AC;
                L_020406AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818272u, 1, true);
                ctx.R7 = 3u;
                L_020406AC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818272u, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818696u);
                // From here on, R6 holds the address of the pointer rather than an offset, so
                // every field access reloads the pointer through it.
                ctx.R6 = 35250668u;
                // 576 is cached at [SP+16] for later offset work, and FUN_0206A638 receives R0 =
                // pointer + 576 and R1 = 1.
                ctx.R0 = 9u;
                ctx.R1 = Loads.Word(ctx.R6);
                ctx.R0 <<= 6;
                Write32(ctx.R13 + 16u, ctx.R0);
                {
                    uint _p0 = ctx.R1;
                    uint _p1 = ctx.R0;
                    uint _r = _p0 + _p1;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33818303u;
                Recomp.PushActiveCall(33818302u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818302u)) return;
                L_020406BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818272u, 1, true) + CPUTiming.FetchCycles(33818304u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818704u);
                // This is a read-modify-write of the byte at 34809040 + 4. It sets bit 2 (value 4)
                // and keeps the other bits; the matching block after the second FUN_0206A638 call
                // sets bit 3 (value 8).
                ctx.R0 = 34809040u;
                ctx.R1 = Read8(ctx.R0 + 4u);
                ctx.R0 = 4u;
                ctx.R1 |= ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818704u);
                ctx.R0 = 34809040u;
                Write8(ctx.R0 + 4u, (byte)ctx.R1);
                ctx.N = false;
                ctx.Z = true;
                // N and Z are set as a MOVS of 0 would leave them, and FUN_0205C7B4 is then called
                // with R0 = 0.
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
                ctx.R14 = 33818321u;
                Recomp.PushActiveCall(33818320u);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818320u)) return;
                L_020406D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818304u, 7, true);
                // [SP+16] + 48 = 624, so this FUN_0206A638 call targets the second field block.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                ctx.R1 = Loads.Word(ctx.R6);
                ctx.R0 += 48u;
                {
                    uint _p0 = ctx.R1;
                    uint _p1 = ctx.R0;
                    uint _r = _p0 + _p1;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33818335u;
                Recomp.PushActiveCall(33818334u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818334u)) return;
                L_020406DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818304u, 1, true) + CPUTiming.FetchCycles(33818336u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818704u);
                ctx.R0 = 34809040u;
                ctx.R1 = Read8(ctx.R0 + 4u);
                ctx.R0 = 8u;
                ctx.R1 |= ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818704u);
                ctx.R0 = 34809040u;
                Write8(ctx.R0 + 4u, (byte)ctx.R1);
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
                ctx.R14 = 33818353u;
                Recomp.PushActiveCall(33818352u);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818352u)) return;
                L_020406F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818336u, 2, true);
                // FUN_020249A8 is called here with no argument set-up, and again at the end of
                // every loop pass that reaches L_02040816.
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33818357u;
                Recomp.PushActiveCall(33818356u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818356u)) return;
                L_020406F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818336u, 6, true) + CPUTiming.FetchCycles(33818368u, 16, true) + CPUTiming.FetchCycles(33818400u, 16, true) + CPUTiming.FetchCycles(33818432u, 8, true);
                // [SP+12] = R7 - 1 is the compare bound for increments: a value above it is
                // replaced by R7.
                ctx.R0 = ctx.R7 - 1u;
                Write32(ctx.R13 + 12u, ctx.R0);
                // Each slot first gets 576 from [SP+16] and then that value plus 88, so [SP+20],
                // [SP+24] and [SP+32] to [SP+56] all end as 664, while [SP+28] ends as 576 + 84 =
                // 660. The loop uses these slots as offsets from the pointer: 664 for the field
                // bounded by R5 and R7, and 660 for the field tracked in R4.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 += 84u;
                Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 56u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 56u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 += 88u;
                Write32(ctx.R13 + 32u, ctx.R0);
                // [SP+16] itself is replaced by 664 only after every other slot was derived from
                // its old value 576. Updating it earlier would give those slots 576 + 88 + 88 =
                // 752.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                {
                    uint _p0 = ctx.R0;
                    uint _p1 = 88u;
                    uint _r = _p0 + _p1;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                Write32(ctx.R13 + 16u, ctx.R0);
                // The loop is entered at its test, so the halfword at 34771354 is checked before
                // the first pass.
                Scheduler.Cycles += CPUTiming.JumpCycles(33818650u, true);
                goto L_0204081A;
                L_02040750:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818432u, 5, true);
                Recomp.NoteBlock(ctx, 33818448u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33818448u);
                // R0 still holds the halfword read at L_0204081A. If bit 0 is set, FUN_020CCAA0 is
                // called with R0 = 39 and the loop ends. Shifting left and then right by 16 keeps
                // only the low 16 bits before the zero test.
                ctx.R1 = 1u;
                ctx.R1 &= ctx.R0;
                ctx.R1 <<= 16;
                {
                    uint _r = ctx.R1 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.C = (ctx.R1 & 32768u) != 0u;
                    ctx.R1 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818474u, true);
                    goto L_0204076A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818432u, 3, true);
                // [SP] = 0 is the stack-passed fifth argument; R1 = 0, R2 = 0 and R3 = 16 complete
                // the call at L_02040760.
                ctx.R1 = 0u;
                Write32(ctx.R13, ctx.R1);
                ctx.R0 = 39u;
                L_02040760:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818464u, 4, true);
                // Both bit tests reach L_02040760, so its own block note and event check run there
                // too.
                Recomp.NoteBlock(ctx, 33818464u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33818464u);
                ctx.R2 = 0u;
                ctx.N = false;
                ctx.Z = false;
                ctx.R3 = 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                ctx.R14 = 33818473u;
                Recomp.PushActiveCall(33818472u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818472u)) return;
                L_02040768:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818464u, 1, true);
                // After FUN_020CCAA0 the loop ends directly, skipping the FUN_020249A8 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(33818664u, true);
                goto L_02040828;
                L_0204076A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818464u, 5, true);
                ctx.R1 = 2u;
                ctx.R0 &= ctx.R1;
                ctx.R0 <<= 16;
                {
                    uint _r = ctx.R0 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.C = (ctx.R0 & 32768u) != 0u;
                    ctx.R0 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818492u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818464u, 4, true);
                    ctx.R1 = 0u;
                    Write32(ctx.R13, ctx.R1);
                    ctx.R0 = 40u;
                    // This jumps back to the shared call block once R0 = 40 and [SP] = 0 are in
                    // place.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818464u, true);
                    goto L_02040760;
                }
                L_0204077C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818464u, 2, true) + CPUTiming.FetchCycles(33818496u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818708u);
                // This tests the halfword at 34771358. If neither bit 6 (64) nor bit 7 (128) is
                // set, field 660 is left alone. Bit 6 is tested first, so when both are set only
                // the increase runs.
                ctx.R0 = 34771358u;
                ctx.R1 = 192u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 &= ctx.R0;
                ctx.R1 <<= 16;
                {
                    uint _r = ctx.R1 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.R1 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818568u, true);
                    goto L_020407C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818496u, 5, true);
                ctx.R1 = 64u;
                ctx.R0 &= ctx.R1;
                ctx.R0 <<= 16;
                {
                    uint _r = ctx.R0 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.R0 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818542u, true);
                    goto L_020407AE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818496u, 6, true) + CPUTiming.FetchCycles(33818528u, 1, true);
                // Bit 6: FUN_0204085C gets R0 = 10 and R1 = field 664 minus R5, with the flags
                // from that subtraction. Its result is added to R4.
                ctx.R2 = Loads.Word(ctx.R6);
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = 10u;
                // This reads field 664's current value through the offset cached in [SP+20].
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                {
                    uint _p0 = ctx.R1;
                    uint _p1 = ctx.R5;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _p0 >= _p1;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33818716u, true);
                ctx.R14 = 33818531u;
                Recomp.PushActiveCall(33818530u);
                Funcs.FUN_0204085C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818530u)) return;
                L_020407A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818528u, 4, true);
                ctx.R4 += ctx.R0;
                // [SP+8] holds the R2 argument, the upper limit for R4. The signed LE test keeps
                // R4 when it is at most the limit and replaces it otherwise; for example, R4 = 7
                // with a limit of 5 becomes 5.
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                {
                    uint _p0 = ctx.R4;
                    uint _p1 = ctx.R0;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818562u, true);
                    goto L_020407C2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818528u, 2, true);
                {
                    // Adding zero moves the limit into R4.
                    uint _p0 = ctx.R0;
                    uint _p1 = 0u;
                    uint _r = _p0 + _p1;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R4 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33818562u, true);
                goto L_020407C2;
                L_020407AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818528u, 7, true);
                ctx.R2 = Loads.Word(ctx.R6);
                ctx.R1 = Loads.Word(ctx.R13 + 24u);
                ctx.R0 = 10u;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                {
                    uint _p0 = ctx.R1;
                    uint _p1 = ctx.R5;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _p0 >= _p1;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33818716u, true);
                ctx.R14 = 33818557u;
                Recomp.PushActiveCall(33818556u);
                Funcs.FUN_0204085C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818556u)) return;
                L_020407BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818528u, 2, true);
                {
                    uint _p0 = ctx.R4;
                    uint _p1 = ctx.R0;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                    ctx.R4 = _r;
                }
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818562u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818560u, 1, true);
                    ctx.R4 = 0u;
                }
                L_020407C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818560u, 3, true);
                // R4 is written to field 660, the offset cached in [SP+28].
                ctx.R1 = Loads.Word(ctx.R6);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                Write32(ctx.R1 + ctx.R0, ctx.R4);
                L_020407C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818560u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818708u);
                // Bits 4 (16) and 5 (32) of the same halfword adjust field 664. Bit 4 is tested
                // first, so when both are set only the decrease runs.
                ctx.R0 = 34771358u;
                ctx.R1 = 48u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 &= ctx.R0;
                ctx.R1 <<= 16;
                {
                    uint _r = ctx.R1 >> 16;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = (ctx.R1 & 32768u) != 0u;
                    ctx.R1 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818646u, true);
                    goto L_02040816;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33818560u, 5, true) + CPUTiming.FetchCycles(33818592u, 1, true);
                ctx.R1 = 16u;
                ctx.R0 &= ctx.R1;
                ctx.R0 <<= 16;
                {
                    uint _r = ctx.R0 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.R0 = _r;
                }
                // Only R0 changes here, so Z still reflects the bit-4 test when the branch reads
                // it.
                ctx.R0 = Loads.Word(ctx.R6);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818620u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818592u, 10, true);
                    // Bit 4: field 664 is decremented, and if it is then below R5 (signed) it is
                    // set to R5. For example, with R5 = 2 a value of 2 drops to 1 and is raised
                    // back to 2.
                    ctx.R1 = Loads.Word(ctx.R13 + 36u);
                    ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                    ctx.R2 = ctx.R1 - 1u;
                    ctx.R1 = Loads.Word(ctx.R13 + 32u);
                    Write32(ctx.R0 + ctx.R1, ctx.R2);
                    ctx.R0 = Loads.Word(ctx.R6);
                    ctx.R1 = Loads.Word(ctx.R13 + 16u);
                    ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                    {
                        uint _p0 = ctx.R1;
                        uint _p1 = ctx.R5;
                        uint _r = _p0 - _p1;
                        ctx.N = (int)(_r) < 0;
                        ctx.Z = _r == 0u;
                        ctx.C = _p0 >= _p1;
                        ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                    }
                    // N == V is ARM's GE condition, so the value is kept when it is at least R5.
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33818646u, true);
                        goto L_02040816;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818592u, 3, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 40u);
                    Write32(ctx.R0 + ctx.R1, ctx.R5);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818646u, true);
                    goto L_02040816;
                }
                L_020407FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818592u, 2, true) + CPUTiming.FetchCycles(33818624u, 9, true);
                // Bit 5: field 664 is incremented, and if it then exceeds R7 - 1 from [SP+12] it
                // is set to R7. For example, with R7 = 3 a value of 3 rises to 4, which is above
                // 2, and is rewritten as 3.
                ctx.R1 = Loads.Word(ctx.R13 + 52u);
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R2 = ctx.R1 + 1u;
                ctx.R1 = Loads.Word(ctx.R13 + 48u);
                Write32(ctx.R0 + ctx.R1, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R6);
                ctx.R1 = Loads.Word(ctx.R13 + 44u);
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                {
                    uint _p0 = ctx.R2;
                    uint _p1 = ctx.R1;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _p0 >= _p1;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                }
                // Z || N != V is ARM's LE condition, so values up to R7 - 1 are kept unchanged.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818646u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818624u, 2, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 56u);
                    Write32(ctx.R0 + ctx.R1, ctx.R7);
                }
                L_02040816:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818624u, 2, true);
                // This is the end of a pass: FUN_020249A8 runs, then the loop test follows.
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33818651u;
                Recomp.PushActiveCall(33818650u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818650u)) return;
                L_0204081A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818624u, 3, true) + CPUTiming.FetchCycles(33818656u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818712u);
                // This is the loop test. The halfword at 34771354 is re-read on every pass, and
                // the loop repeats while bits 0 and 1 (mask 3) are both clear.
                ctx.R0 = 34771354u;
                ctx.R1 = 3u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 &= ctx.R0;
                ctx.R1 <<= 16;
                {
                    uint _r = ctx.R1 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.R1 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818448u, true);
                    goto L_02040750;
                }
                L_02040828:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818656u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33818712u);
                // On exit, if bit 1 of the halfword at 34771354 is set, the result becomes 2 - 3 =
                // 0xFFFFFFFF, that is -1. Otherwise R4 keeps the last value written to field 660,
                // or the R3 argument if no pass changed it.
                ctx.R0 = 34771354u;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = 2u;
                ctx.R1 &= ctx.R0;
                ctx.R1 <<= 16;
                {
                    uint _r = ctx.R1 >> 16;
                    ctx.Z = _r == 0u;
                    ctx.R1 = _r;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33818680u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33818656u, 1, true);
                    ctx.R4 = ctx.R0 - 3u;
                }
                L_02040838:
                Scheduler.Cycles += CPUTiming.FetchCycles(33818656u, 4, true);
                // FUN_0203E43C gets R0 = 1 and R1 = 1 - 2 = -1, with the flags a SUBS would set: N
                // true, Z false, and C false because 1 < 2 unsigned.
                ctx.R0 = 1u;
                {
                    uint _p0 = ctx.R0;
                    uint _p1 = 2u;
                    uint _r = _p0 - _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _p0 >= _p1;
                    ctx.V = (int)((_p0 ^ _p1) & (_p0 ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33809468u, true);
                ctx.R14 = 33818689u;
                Recomp.PushActiveCall(33818688u);
                Funcs.FUN_0203E43C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33818688u)) return;
                L_02040840:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33818688u, 3, true);
                {
                    // R4 becomes the return value in R0, with the flags set as an ADDS of zero
                    // would leave them.
                    uint _p0 = ctx.R4;
                    uint _p1 = 0u;
                    uint _r = _p0 + _p1;
                    ctx.N = (int)(_r) < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _p0;
                    ctx.V = (int)((_p0 ^ _r) & (_p1 ^ _r)) < 0;
                    ctx.R0 = _r;
                }
                // Releasing the 96-byte area puts SP back on the saved registers, which are then
                // read in push order.
                ctx.R13 += 96u;
                uint savedFrame = ctx.R13;
                ctx.R3 = Read32(savedFrame);
                ctx.R4 = Read32(savedFrame + 4u);
                ctx.R5 = Read32(savedFrame + 8u);
                ctx.R6 = Read32(savedFrame + 12u);
                ctx.R7 = Read32(savedFrame + 16u);
                // The saved LR is taken as the return target instead of being restored into R14.
                uint returnTarget = Read32(savedFrame + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 6, false);
                ctx.R13 = savedFrame + 24u;
                // Bit 0 of the target tells JumpCycles whether the return lands in Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A popped address equal to the entry LR is an ordinary return. Any other address
                // is handled here, and this routine's own labels are matched first.
                if ((returnTarget & ~1u) != returnAddress) {
                    switch (returnTarget & ~1u) {
                        case 33818138u: goto L_0204061A;
                        case 33818142u: goto L_0204061E;
                        case 33818152u: goto L_02040628;
                        case 33818172u: goto L_0204063C;
                        case 33818176u: goto L_02040640;
                        case 33818178u: goto L_02040642;
                        case 33818196u: goto L_02040654;
                        case 33818282u: goto L_020406AA;
                        case 33818284u: goto L_020406AC;
                        case 33818448u: goto L_02040750;
                        case 33818464u: goto L_02040760;
                        case 33818474u: goto L_0204076A;
                        case 33818492u: goto L_0204077C;
                        case 33818542u: goto L_020407AE;
                        case 33818562u: goto L_020407C2;
                        case 33818568u: goto L_020407C8;
                        case 33818620u: goto L_020407FC;
                        case 33818646u: goto L_02040816;
                        case 33818650u: goto L_0204081A;
                        case 33818664u: goto L_02040828;
                        case 33818680u: goto L_02040838;
                    }
                    // The unsigned subtraction turns this into one range test. Targets from
                    // 33818050 to 33818715, just below FUN_0204085C's address 33818716, have no
                    // label and raise JumpError. A target below 33818050 wraps to a large
                    // difference and falls through to the indirect jump; for example, the entry
                    // 33818048 gives 0xFFFFFFFE.
                    if ((returnTarget & ~1u) - 33818050u < 666u) {
                        throw Recomp.JumpError("FUN_020405C0", 33818692u, returnTarget);
                    }
                    // R14 is captured before IndirectJump so that TailJump can continue with that
                    // link value and this call's original return address.
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }
                // Normal return: mask 4294967263 clears CPSR bit 5, the Thumb state bit, which is
                // then set from bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTarget & 1u) << 5, 0xFF);
            }
        }
    }
}



#pragma warning restore CS0219
#pragma warning restore CS0164
