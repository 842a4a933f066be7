/*
 * Walks an 11-entry table of 6-byte records and returns in R0 a code from 0 to 3 that sums up how
 * many records are in use. It runs as emulated code on the register context ctx, guest memory and
 * the scheduler's cycle counter. For each record whose byte at offset 2 and halfword at offset 0
 * are both nonzero, it fills the 0x70-byte stack buffer through FUN_0206B9A8 and passes a pointer
 * chosen from that buffer's last word through FUN_0204A298 into FUN_02025A28. R4, R5, R6 and R7
 * carry the loop state across those calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static RecompiledFuncs.ARM9.Funcs.Original;
using FI = NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02092678(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x02092678);
                // Compared with the popped return address in the epilogue, so a return to the
                // caller leaves through the fast path instead of the label switch.
                var __t3 = ctx.R14 & ~1u; // return address target (alt-bit masked)
                // When a resume is pending, each TakePendingResume check with a label's address
                // decides whether execution restarts at that label instead of running the prologue
                // again.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02092684)) goto L_02092684;
                    if (TakePendingResume(0x020926A0)) goto L_020926a0;
                    if (TakePendingResume(0x020926AE)) goto L_020926ae;
                    if (TakePendingResume(0x020926B0)) goto L_020926b0;
                    if (TakePendingResume(0x020926B4)) goto L_020926b4;
                    if (TakePendingResume(0x020926BC)) goto L_020926bc;
                    if (TakePendingResume(0x020926CA)) goto L_020926ca;
                    if (TakePendingResume(0x020926D2)) goto L_020926d2;
                    if (TakePendingResume(0x020926DA)) goto L_020926da;
                }
                // Charges fetch time before running the block, then lets pending scheduler events
                // run once Cycles reaches NextEvent.
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x02092660, 4, true) + CPUTiming.FetchCycles(0x02092680, 2, true);
                NoteBlock(ctx, 0x02092678);
                if (FI.Scheduler.Cycles >= FI.Scheduler.NextEvent) HandleEvents(ctx, 0x02092678);
                // The six stores are addressed from the SP value before the decrement, so it is
                // kept in _t5.
                uint _t5 = ctx.R13; /* save pre-move SP for StoreMultiple */
                var _t4 = _t5 - 0x18;
                FI.Memory.Write32(_t4, ctx.R3);
                FI.Memory.Write32(_t4 + 0x4, ctx.R4);
                FI.Memory.Write32(_t4 + 0x8, ctx.R5);
                FI.Memory.Write32(_t4 + 0xc, ctx.R6);
                FI.Memory.Write32(_t4 + 0x10, ctx.R7);
                FI.Memory.Write32(_t4 + 0x14, ctx.R14);
                // Takes back whatever SequentialSaving reports for the six consecutive word
                // stores.
                FI.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t4, 6, true);
                ctx.R13 = _t5 - 0x18;
                // Reserves a 0x70-byte local buffer. Its address is passed to FUN_0206B9A8, and
                // its word at offset 0x6c is read after that call.
                ctx.R13 = ctx.R13 - 0x70;
                FI.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020926e0);
                // Base of the table. R5 is the record index, R4 counts used records and R6 sums
                // their offset-2 bytes.
                ctx.R7 = 0x021a5ea0;
                ctx.R4 = 0;
                ctx.R6 = 0;
                ctx.R5 = 0;
            L_02092684:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x02092680, 6, true);
                NoteBlock(ctx, 0x02092684);
                if (FI.Scheduler.Cycles >= FI.Scheduler.NextEvent) HandleEvents(ctx, 0x02092684);
                ctx.R0 = 6;
                // The record address is base plus index times 6; for R5 = 3 that is 0x021a5eb2,
                // with the byte read from 0x021a5eb4.
                ctx.R0 = ctx.R5 * ctx.R0;
                ctx.R1 = ctx.R7 + ctx.R0;
                ctx.R0 = FI.Memory.Read8(ctx.R1 + 0x00000002);
                {
                    var b = (uint)1;
                    var a = ctx.R0;
                    // Carry is set when the byte is at least 1, so a zero byte skips the record.
                    ctx.C = a >= b;
                }
                if (!ctx.C)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926bc, true);
                    goto L_020926bc;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x02092680, 3, true);
                ctx.R1 = Loads.Halfword(ctx.R1);
                {
                    var a = ctx.R1;
                    ctx.Z = a == 0;
                }
                if (ctx.Z)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926bc, true);
                    goto L_020926bc;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x02092680, 5, true);
                // R6 grows by the byte value and R4 by one only when both fields are nonzero. R0
                // then becomes the buffer pointer and R1 keeps the halfword as the two call
                // arguments.
                ctx.R6 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R13;
                {
                    var a = ctx.R4;
                    var b = (uint)0x1;
                    var c = a + b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                    ctx.R4 = c;
                }
                FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206b9a8, true);
                // The return address has bit 0 set. If the callee unwinds and no resume is taken
                // at 0x020926a0, this method returns at once.
                ctx.R14 = 0x020926a1;
                PushActiveCall(0x020926a0);
                Funcs.FUN_0206B9A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020926a0)) return;
            L_020926a0:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926a0, 5, true);
                ctx.R0 = 0x1;
                // Compares the buffer word at SP+0x6c with ~1, which is 0xFFFFFFFE.
                ctx.R1 = Loads.Word(ctx.R13 + 0x6c);
                ctx.R0 = ~ctx.R0;
                {
                    var a = ctx.R1;
                    var b = ctx.R0;
                    var c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (!ctx.Z)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926ae, true);
                    goto L_020926ae;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926a0, 2, true);
                // On a match FUN_0204A298 receives 0; otherwise L_020926ae passes the buffer
                // address.
                ctx.R0 = 0x00000000;
                {
                    var a = ctx.R0;
                    ctx.N = (int)a < 0;
                    ctx.Z = a == 0;
                }
                FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926b0, true);
                goto L_020926b0;
            L_020926ae:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926a0, 1, true);
                ctx.R0 = ctx.R13;
            L_020926b0:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926a0, 2, true);
                FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x0204a298, true);
                ctx.R14 = 0x020926b5;
                PushActiveCall(0x020926b4);
                Funcs.FUN_0204A298(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020926b4)) return;
            L_020926b4:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926a0, 4, true);
                {
                    // Adding zero copies FUN_0204A298's result into R1 as the second argument. R0
                    // is set to 0xd as the first argument of FUN_02025A28.
                    var a = ctx.R0;
                    var b = (uint)0x0;
                    var c = a + b;
                    ctx.C = c < a;
                    ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                    ctx.R1 = c;
                }
                ctx.R0 = 0xd;
                {
                    var a = ctx.R0;
                    ctx.N = (int)a < 0;
                    ctx.Z = a == 0;
                }
                FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28, true);
                ctx.R14 = 0x020926bd;
                PushActiveCall(0x020926bc);
                Funcs.FUN_02025A28(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020926bc)) return;
            L_020926bc:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926a0, 2, true) + CPUTiming.FetchCycles(0x020926c0, 1, true);
                // Advances the index and loops while R5 < 11 as a signed compare (N != V), so
                // records 0 through 10 are visited.
                ctx.R5 = ctx.R5 + 0x00000001;
                {
                    var a = ctx.R5;
                    var b = (uint)0xb;
                    var c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x02092684, true);
                    goto L_02092684;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926c0, 2, true);
                {
                    // When the bytes of the used records sum to exactly 1, the result is 1; for
                    // example, a single record whose byte is 1.
                    var a = ctx.R6;
                    var b = (uint)0x1;
                    var c = a - b;
                    ctx.Z = c == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (!ctx.Z)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926ca, true);
                    goto L_020926ca;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926c0, 2, true);
                ctx.R0 = 0x00000001;
                {
                    var a = ctx.R0;
                    ctx.N = (int)a < 0;
                    ctx.Z = a == 0;
                }
                FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926da, true);
                goto L_020926da;
            L_020926ca:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926c0, 2, true);
                {
                    // Otherwise exactly one used record gives 2; for example, a single record
                    // whose byte is 3 leaves R6 = 3 and R4 = 1.
                    var a = ctx.R4;
                    var b = (uint)0x1;
                    var c = a - b;
                    ctx.Z = c == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (!ctx.Z)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926d2, true);
                    goto L_020926d2;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926c0, 2, true);
                ctx.R0 = 0x00000002;
                {
                    var a = ctx.R0;
                    ctx.N = (int)a < 0;
                    ctx.Z = a == 0;
                }
                FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926da, true);
                goto L_020926da;
            L_020926d2:
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926c0, 3, true);
                ctx.R0 = 0x3;
                {
                    // Two or more used records give 3, as with bytes 1 and 2 (R6 = 3, R4 = 2). R4
                    // starts at 0 and only increments, so the fall-through 0 is reached only when
                    // no record was used.
                    var a = ctx.R4;
                    var b = (uint)0x2;
                    var c = a - b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(0x020926da, true);
                    goto L_020926da;
                }
                FI.Scheduler.Cycles += CPUTiming.FetchCycles(0x020926c0, 1, true);
                ctx.R0 = 0x00000000;
                {
                    var a = ctx.R0;
                    ctx.N = (int)a < 0;
                    ctx.Z = a == 0;
                }
            L_020926da:
                uint _t6;
                if (true)
                {
                    FI.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020926c0, 2, true);
                    // Frees the local buffer before popping R3-R7 and the saved return address.
                    ctx.R13 = ctx.R13 + 0x70;
                    var _t1 = ctx.R13;
                    var _t2 = _t1;
                    ctx.R3 = FI.Memory.Read32(_t2);
                    ctx.R4 = FI.Memory.Read32(_t2 + 0x4);
                    ctx.R5 = FI.Memory.Read32(_t2 + 0x8);
                    ctx.R6 = FI.Memory.Read32(_t2 + 0xc);
                    ctx.R7 = FI.Memory.Read32(_t2 + 0x10);
                    _t6 = FI.Memory.Read32(_t2 + 0x14);
                    // Takes back whatever SequentialSaving reports for the six-word load, then
                    // moves SP past the saved registers.
                    FI.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t2, 6, false);
                    ctx.R13 = _t1 + 0x18;
                    FI.Scheduler.Cycles += CPUTiming.JumpCycles(_t6, (_t6 & 1) != 0);
                    // The usual case is a return to the address the caller left in R14, which goes
                    // straight to the mode update below.
                    if ((_t6 & ~1u) == __t3) goto L_020926dd;
                    // A popped address that is one of this method's own labels continues inside
                    // the method.
                    switch (_t6 & ~1u)
                    {
                    case 0x02092684: goto L_02092684;
                    case 0x020926ae: goto L_020926ae;
                    case 0x020926b0: goto L_020926b0;
                    case 0x020926bc: goto L_020926bc;
                    case 0x020926ca: goto L_020926ca;
                    case 0x020926d2: goto L_020926d2;
                    case 0x020926da: goto L_020926da;
                    }
                    // Any other address from 0x0209267A up to 0x020926E3 falls inside this routine
                    // but matches no label, so it raises JumpError.
                    if ((_t6 & ~1u) - 0x0209267au < 0x6au)
                        throw JumpError("FUN_02092678", 0x020926dc, _t6);
                    // Other targets are reached through IndirectJump. The R14 value saved before
                    // that call and the entry return address are then handed to TailJump.
                    var _t7 = ctx.R14;
                    IndirectJump(ctx, _t6);
                    TailJump(ctx, _t7, __t3);
                }
            L_020926dd:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t6 & 1u) << 5), 0x000000ff);
            }
        }
    }
}
