/*
 * Runs one ARM9 routine over the emulated register file in `ctx`, and charges its fetch, load and
 * branch cycles to `Scheduler.Cycles` as it goes. It pushes R1–R7 and LR into a 32-byte frame and
 * calls FUN_02087190 and then FUN_02087808. Their results decide whether it marks a table byte and
 * calls FUN_02087204. Both outcomes store 10 at caller-R0+14 and a halfword flag at caller-R0+16,
 * then pop the frame. Each call is wrapped in PushActiveCall/PopActiveCall, and the label after
 * each call is also a pending-resume target, so the body can be re-entered part-way through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using ARM9Mem = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0208AD6C(RecompContext ctx)
            {
                Recomp.NoteEntry(34123116u);
                // The caller's return address with the Thumb bit cleared; the exit paths compare
                // the popped LR against it to choose between a plain return and an indirect jump.
                uint lr_s0 = ctx.R14 & ~1u;
                // When a resume is pending, control skips straight to the code after the matching
                // call, so the prologue and frame push are not repeated.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34123140u))
                        goto _L208AD94;
                    if (Recomp.TakePendingResume(34123150u))
                        goto _L208ADA4;
                    if (Recomp.TakePendingResume(34123200u))
                        goto _L208ADF0;
                    if (Recomp.TakePendingResume(34123208u))
                        goto _L208ADF8;
                }

                // Cycles for the block are charged up front; once they reach
                // `Scheduler.NextEvent`, pending events run before any register work.
                Scheduler.Cycles += CPUTiming.FetchCycles(34123104u, 10, true) + CPUTiming.FetchCycles(34123136u, 2, true);
                Recomp.NoteBlock(ctx, 34123116u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34123116u);
                uint u1 = ctx.R13;
                uint r13_36 = u1 - 32u;
                ARM9Mem.Write32(r13_36, ctx.R1);
                ARM9Mem.Write32(r13_36 + 4u, ctx.R2);
                ARM9Mem.Write32(r13_36 + 8u, ctx.R3);
                ARM9Mem.Write32(r13_36 + 12u, ctx.R4);
                ARM9Mem.Write32(r13_36 + 16u, ctx.R5);
                ARM9Mem.Write32(r13_36 + 20u, ctx.R6);
                ARM9Mem.Write32(r13_36 + 24u, ctx.R7);
                ARM9Mem.Write32(r13_36 + 28u, ctx.R14);
                // The eight stores form one sequential burst, so the saving for the burst is taken
                // back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_36, 8, true);
                ctx.R13 = u1 - 32u;
                // R5 keeps the caller's R0 across the calls; the exit paths write fields at R5+14
                // and R5+16.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34123220u);
                ctx.R0 = 34537928u;
                ctx.R4 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R0 + 60u);
                ctx.R0 = Loads.Word(ctx.R0 + 64u);
                uint u2 = ctx.R2;
                uint u3 = 0u;
                // Adding zero copies R2 into R6; C and V always come out false, e.g. R2=7 gives 7,
                // with no carry and no overflow.
                uint u4 = u2 + u3;
                ctx.C = u4 < u2;
                ctx.V = (int)((u2 ^ u4) & (u3 ^ u4)) < 0;
                ctx.R6 = u4;
                ARM9Mem.Write32(ctx.R13 + 4u, ctx.R0);
                uint u5 = 100u;
                ctx.N = (int)u5 < 0;
                ctx.Z = u5 == 0u;
                ctx.R0 = u5;
                ARM9Mem.Write32(ctx.R13, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792u, true);
                // The odd value puts the Thumb marker in bit 0 of LR, matching how the exit code
                // reads bit 0 of the popped LR.
                ctx.R14 = 34123141u;
                Recomp.PushActiveCall(34123140u);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                // While the stack is unwinding, returning here unless this call site is the resume
                // point lets the unwind pass up to the caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123140u)) return;
            _L208AD94:
                Scheduler.Cycles += CPUTiming.FetchCycles(34123136u, 5, true);
                uint u6 = ctx.R0;
                uint u7 = 0u;
                uint u8 = u6 + u7;
                ctx.N = (int)u8 < 0;
                ctx.Z = u8 == 0u;
                ctx.C = u8 < u6;
                ctx.V = (int)((u6 ^ u8) & (u7 ^ u8)) < 0;
                ctx.R7 = u8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34123224u);
                ctx.R0 = 35282072u;
                ctx.R0 = Loads.Word(ctx.R0 + 100u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34109448u, true);
                ctx.R14 = 34123151u;
                Recomp.PushActiveCall(34123150u);
                Funcs.FUN_02087808(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123150u)) return;
            _L208ADA4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34123136u, 2, true);
                uint u9 = ctx.R7;
                uint u10 = ctx.R4;
                uint u11 = u9 - u10;
                ctx.N = (int)u11 < 0;
                ctx.C = u9 >= u10;
                ctx.V = (int)((u9 ^ u10) & (u9 ^ u11)) < 0;
                // After the subtraction, N==V means a signed R7 >= R4, which skips the table work.
                // For example, R7=5 and R4=3 takes the branch, and R7=-1 and R4=3 does not.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34123208u, true);
                    goto _L208ADF8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34123136u, 7, true) + CPUTiming.FetchCycles(34123168u, 4, true);
                ctx.R2 = 176u;
                uint u12 = ctx.R0;
                uint u13 = 0u;
                uint u14 = u12 + u13;
                ctx.V = (int)((u12 ^ u14) & (u13 ^ u14)) < 0;
                ctx.R3 = u14;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34123228u);
                ctx.R1 = 35282732u;
                // FUN_02087808's result in R0 is scaled by 176 to index a byte table, and that
                // byte is doubled to index a halfword table.
                uint u15 = ctx.R2 * ctx.R3;
                ctx.R3 = u15;
                ctx.R1 = ARM9Mem.Read8(ctx.R1 + ctx.R3);
                ctx.R4 = 1u;
                uint u16 = ctx.R1 << 1;
                // LSL by one carries out bit 31 of the original value, so C is taken before the
                // shift.
                ctx.C = (ctx.R1 & 2147483648u) != 0u;
                ctx.R3 = u16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34123232u);
                ctx.R1 = 34633088u;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R3);
                uint u17 = ctx.R1 & ctx.R4;
                ctx.Z = u17 == 0u;
                // When bit 0 of the halfword is clear, the routine takes the same bail-out exit as
                // the comparison above.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34123208u, true);
                    goto _L208ADF8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34123168u, 12, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34123224u);
                ctx.R3 = 35282072u;
                // R4 is 1 here, so 1-3 wraps to 0xFFFFFFFE, and only its low byte, 254, is stored
                // by Write8.
                ctx.R1 = ctx.R4 - 3u;
                ctx.R3 = Loads.Word(ctx.R3 + 100u);
                // The word at offset 100 is reloaded, not reused from R0, and is scaled by the 176
                // still in R2.
                uint u18 = ctx.R3 * ctx.R2;
                ctx.R2 = u18;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34123236u);
                ctx.R3 = 35282707u;
                ARM9Mem.Write8(ctx.R3 + ctx.R2, (byte)ctx.R1);
                ctx.R3 = ctx.R6 << 2;
                ctx.R2 = ctx.R13;
                // R6, the caller's R2, times four picks a word from the frame base: 0 reads the
                // word from +60 and 1 reads the word from +64.
                ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
                uint u19 = ctx.R4;
                uint u20 = 0u;
                uint u21 = u19 + u20;
                ctx.N = (int)u21 < 0;
                ctx.Z = u21 == 0u;
                ctx.C = u21 < u19;
                ctx.V = (int)((u19 ^ u21) & (u20 ^ u21)) < 0;
                ctx.R1 = u21;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908u, true);
                ctx.R14 = 34123201u;
                Recomp.PushActiveCall(34123200u);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34123200u)) return;
            _L208ADF0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34123200u, 4, true);
                uint u22 = 10u;
                ctx.N = (int)u22 < 0;
                ctx.Z = u22 == 0u;
                ctx.R0 = u22;
                // On this path the halfword at R5+16 gets R4, which held 1 before the call; the
                // bail-out path stores 0 instead.
                ARM9Mem.Write8(ctx.R5 + 14u, (byte)ctx.R0);
                ARM9Mem.Write16(ctx.R5 + 16u, (ushort)ctx.R4);
                uint u26 = ctx.R13;
                uint r13_23 = u26;
                ctx.R1 = ARM9Mem.Read32(r13_23);
                ctx.R2 = ARM9Mem.Read32(r13_23 + 4u);
                ctx.R3 = ARM9Mem.Read32(r13_23 + 8u);
                ctx.R4 = ARM9Mem.Read32(r13_23 + 12u);
                ctx.R5 = ARM9Mem.Read32(r13_23 + 16u);
                ctx.R6 = ARM9Mem.Read32(r13_23 + 20u);
                ctx.R7 = ARM9Mem.Read32(r13_23 + 24u);
                uint u27 = ARM9Mem.Read32(r13_23 + 28u);
                // The pop is a sequential eight-word read, so its burst saving is taken off the
                // cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_23, 8, false);
                ctx.R13 = u26 + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(u27, (u27 & 1u) != 0u);
                if ((u27 & ~1u) != lr_s0)
                {
                    if ((u27 & ~1u) == 34123208u)
                        goto _L208ADF8;
                    // The unsigned subtraction makes this one range test: a return address inside
                    // this routine's own code, below or above the resume address just checked,
                    // raises a jump error.
                    if ((u27 & ~1u) - 34123118u < 122u)
                        throw Recomp.JumpError("FUN_0208AD6C", 34123206u, u27);
                    // Any other return address is handed to IndirectJump, and TailJump then gets
                    // the pre-jump R14 and the entry return address.
                    uint ret15_53 = ctx.R14;
                    Recomp.IndirectJump(ctx, u27);
                    Recomp.TailJump(ctx, ret15_53, lr_s0);
                }
                // The mask 0xFFFFFFDF clears CPSR bit 5, the Thumb bit, which is then set from bit
                // 0 of the return address so execution returns in the caller's instruction set.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((u27 & 1u) << 5), 255);
                return;
            _L208ADF8:
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34123200u, 5, true);
                    ctx.R0 = 10u;
                    ARM9Mem.Write8(ctx.R5 + 14u, (byte)ctx.R0);
                    uint u23 = 0u;
                    ctx.N = (int)u23 < 0;
                    ctx.Z = u23 == 0u;
                    ctx.R0 = u23;
                    ARM9Mem.Write16(ctx.R5 + 16u, (ushort)ctx.R0);
                    uint u24 = ctx.R13;
                    uint r13_24 = u24;
                    ctx.R1 = ARM9Mem.Read32(r13_24);
                    ctx.R2 = ARM9Mem.Read32(r13_24 + 4u);
                    ctx.R3 = ARM9Mem.Read32(r13_24 + 8u);
                    ctx.R4 = ARM9Mem.Read32(r13_24 + 12u);
                    ctx.R5 = ARM9Mem.Read32(r13_24 + 16u);
                    ctx.R6 = ARM9Mem.Read32(r13_24 + 20u);
                    ctx.R7 = ARM9Mem.Read32(r13_24 + 24u);
                    uint u25 = ARM9Mem.Read32(r13_24 + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_24, 8, false);
                    ctx.R13 = u24 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(u25, (u25 & 1u) != 0u);
                    if ((u25 & ~1u) != lr_s0)
                    {
                        if ((u25 & ~1u) == 34123208u)
                            continue;
                        if ((u25 & ~1u) - 34123118u < 122u)
                            throw Recomp.JumpError("FUN_0208AD6C", 34123216u, u25);
                        uint ret15_54 = ctx.R14;
                        Recomp.IndirectJump(ctx, u25);
                        Recomp.TailJump(ctx, ret15_54, lr_s0);
                    }
                    // Every address the loop does not send back or throw on ends here, with the
                    // same Thumb-bit restore as the success path.
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((u25 & 1u) << 5), 255);
                    break;
                }
            }
        }
    }
}
