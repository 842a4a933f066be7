/*
 * Runs a guest routine that saves R3, R4, R5 and the link register, reserves a 16-byte local
 * block, fills it from its argument and a helper's result, and makes two calls to FUN_02032D04
 * whose results are cut to 16 bits. It passes those values, with the word at 0x0219C0D0 plus 16,
 * to FUN_020BDC98. If that result or the stored word is zero it exits; otherwise it loops, calling
 * FUN_020BDCB4 until FUN_02039BD0 on the result plus 68 returns nonzero. Each path through the
 * shared epilogue returns 0 in R0, and each call site has a label where an unwound call chain can
 * resume.
 */
using System;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments and results pass through ctx registers; R0 is the incoming value and the
            /// returned value.
            /// </summary>
            public static void FUN_02039C30(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02039C30);
                // Keeps the caller's return address with the Thumb bit cleared, so the epilogue
                // can tell a normal return from a jump elsewhere.
                uint ofs4 = ctx.R14 & ~(uint)0x1;
                // On re-entry with a pending resume, control skips the prologue and continues at
                // the matching label. The candidates are each post-call address plus the loop head
                // and the exit block.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02039C3A)) goto __0x02039C3A;
                    if (Recomp.TakePendingResume(0x02039C4C)) goto __0x02039C4C;
                    if (Recomp.TakePendingResume(0x02039C58)) goto __0x02039C58;
                    if (Recomp.TakePendingResume(0x02039C68)) goto __0x02039C68;
                    if (Recomp.TakePendingResume(0x02039C78)) goto __0x02039C78;
                    if (Recomp.TakePendingResume(0x02039C80)) goto __0x02039C80;
                    if (Recomp.TakePendingResume(0x02039C86)) goto __0x02039C86;
                    if (Recomp.TakePendingResume(0x02039C8A)) goto __0x02039C8A;
                }
                // Cycles for the block are charged first, and any scheduled events run once the
                // counter reaches NextEvent.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C20, 5, true));
                Recomp.NoteBlock(ctx, 0x02039C30);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02039C30);
                }
                // Pushes R3, R4, R5 and R14 as four consecutive words below the current stack
                // pointer, lowest register at the lowest address.
                uint ofs5 = ctx.R13;
                uint val4 = ofs5 - 16;
                Memory.Write32(val4, ctx.R3);
                Memory.Write32((val4 + 4), ctx.R4);
                Memory.Write32((val4 + 8), ctx.R5);
                Memory.Write32((val4 + 12), ctx.R14);
                // Reduces the charged cycles by the saving CPUTiming reports for a four-word
                // sequential store.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val4, 4, true);
                ctx.R13 = ofs5 - 16;
                // Opens a 16-byte local block below the saved registers; the epilogue releases it
                // before popping.
                ctx.R13 = ctx.R13 - 16;
                // Copies the argument into R5 so it survives the call, setting flags the same way
                // as an add of zero.
                uint val5 = ctx.R0;
                uint val6 = 0;
                uint val7 = val5 + val6;
                ctx.N = (int)val7 < 0;
                ctx.Z = val7 == 0;
                ctx.C = val7 < val5;
                // Overflow is set when both operands share a sign that differs from the sum's
                // sign, tested through the sign bit of the XOR product.
                ctx.V = (int)((val5 ^ val7) & (val6 ^ val7)) < 0;
                ctx.R5 = val7;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020A532C, true));
                // The return address has bit 0 set so a return into this routine is marked as
                // Thumb.
                ctx.R14 = 0x02039C3B;
                Recomp.PushActiveCall(0x02039C3A);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this routine returns at once unless the resume target is this
                // call site, passing the unwind on to its own caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C3A)) return;
            __0x02039C3A:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C20, 3, true) + CPUTiming.FetchCycles(0x02039C40, 6, true));
                // R4 holds the local block's base for both FUN_02032D04 calls.
                ctx.R4 = ctx.R13;
                // Fills the block: offsets 0 and 8 get the first call's result, and offsets 12 and
                // 4 (below) get the original argument.
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                Memory.Write32(ctx.R13, ctx.R0);
                uint val8 = ctx.R4;
                uint val9 = 0;
                uint val10 = val8 + val9;
                ctx.C = val10 < val8;
                ctx.V = (int)((val8 ^ val10) & (val9 ^ val10)) < 0;
                // The first FUN_02032D04 call gets the block address in R0 and 1 in R1.
                ctx.R0 = val10;
                uint val11 = 0x00000001;
                ctx.N = (int)val11 < 0;
                ctx.Z = val11 == 0;
                ctx.R1 = val11;
                Memory.Write32((ctx.R13 + 12), ctx.R5);
                Memory.Write32((ctx.R13 + 4), ctx.R5);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02032D04, true));
                ctx.R14 = 0x02039C4D;
                Recomp.PushActiveCall(0x02039C4C);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C4C)) return;
            __0x02039C4C:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C40, 6, true));
                uint val12 = ctx.R0 << 16;
                // Shifting left then right by 16 keeps the low halfword, for example 0x00012345
                // becomes 0x2345.
                ctx.R5 = val12 >> 16;
                uint val13 = ctx.R4;
                uint val14 = 0;
                uint val15 = val13 + val14;
                ctx.C = val15 < val13;
                ctx.V = (int)((val13 ^ val15) & (val14 ^ val15)) < 0;
                ctx.R0 = val15;
                uint val16 = 0x00000000;
                ctx.N = (int)val16 < 0;
                ctx.Z = val16 == 0;
                // The second call uses the same block with 0 in R1.
                ctx.R1 = val16;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02032D04, true));
                ctx.R14 = 0x02039C59;
                Recomp.PushActiveCall(0x02039C58);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C58)) return;
            __0x02039C58:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C40, 4, true) + CPUTiming.FetchCycles(0x02039C60, 4, true));
                uint val17 = ctx.R0 << 16;
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02039C90));
                // R4 now points at a global word, which the later null check and the loop re-read.
                ctx.R4 = 0x0219C0D0;
                ctx.R1 = val17 >> 16;
                ctx.R0 = Loads.Word(ctx.R4);
                // FUN_020BDC98 receives the loaded word plus 16 in R0, the second halfword in R1
                // and the first halfword in R2.
                ctx.R2 = ctx.R5;
                uint val18 = ctx.R0;
                uint val19 = 0x00000010;
                uint val20 = val18 + val19;
                ctx.N = (int)val20 < 0;
                ctx.Z = val20 == 0;
                ctx.C = val20 < val18;
                ctx.V = (int)((val18 ^ val20) & (val19 ^ val20)) < 0;
                ctx.R0 = val20;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020BDC98, true));
                ctx.R14 = 0x02039C69;
                Recomp.PushActiveCall(0x02039C68);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C68)) return;
            __0x02039C68:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C60, 2, true));
                uint val21 = ctx.R0;
                uint val22 = 0;
                uint val23 = val21 - val22;
                ctx.Z = val23 == 0;
                ctx.C = val21 >= val22;
                ctx.V = (int)((val21 ^ val22) & (val21 ^ val23)) < 0;
                // A zero result skips all further work and goes straight to the epilogue.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02039C8A, true));
                    goto __0x02039C8A;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C60, 3, true));
                // The global word is loaded again after the call and checked for zero before the
                // loop starts.
                ctx.R1 = Loads.Word(ctx.R4);
                uint val24 = ctx.R1;
                uint val25 = 0;
                uint val26 = val24 - val25;
                ctx.Z = val26 == 0;
                ctx.C = val24 >= val25;
                ctx.V = (int)((val24 ^ val25) & (val24 ^ val26)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02039C8A, true));
                    goto __0x02039C8A;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C60, 3, true));
                ctx.R5 = ctx.R0;
                // The loop argument is the FUN_020BDC98 result plus 68, kept in R5 across every
                // iteration.
                ctx.R5 = ctx.R5 + 68;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02039C80, true));
                goto __0x02039C80;
            // The loop head checks for due events on each pass, so scheduled work can run while
            // the loop repeats.
            __0x02039C78:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C60, 4, true));
                Recomp.NoteBlock(ctx, 0x02039C78);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02039C78);
                }
                // Each pass re-reads the global word through R4 and passes it plus 16 to
                // FUN_020BDCB4.
                ctx.R0 = Loads.Word(ctx.R4);
                uint val27 = ctx.R0;
                uint val28 = 0x00000010;
                uint val29 = val27 + val28;
                ctx.N = (int)val29 < 0;
                ctx.Z = val29 == 0;
                ctx.C = val29 < val27;
                ctx.V = (int)((val27 ^ val29) & (val28 ^ val29)) < 0;
                ctx.R0 = val29;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x020BDCB4, true));
                ctx.R14 = 0x02039C81;
                Recomp.PushActiveCall(0x02039C80);
                Funcs.FUN_020BDCB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C80)) return;
            __0x02039C80:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C80, 3, true));
                uint val30 = ctx.R5;
                uint val31 = 0;
                uint val32 = val30 + val31;
                ctx.N = (int)val32 < 0;
                ctx.Z = val32 == 0;
                ctx.C = val32 < val30;
                ctx.V = (int)((val30 ^ val32) & (val31 ^ val32)) < 0;
                // FUN_02039BD0 is called with the saved value, both when the loop is entered and
                // after each FUN_020BDCB4 call.
                ctx.R0 = val32;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02039BD0, true));
                ctx.R14 = 0x02039C87;
                Recomp.PushActiveCall(0x02039C86);
                Funcs.FUN_02039BD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C86)) return;
            __0x02039C86:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02039C80, 2, true));
                uint val33 = ctx.R0;
                uint val34 = 0;
                uint val35 = val33 - val34;
                ctx.Z = val35 == 0;
                ctx.C = val33 >= val34;
                ctx.V = (int)((val33 ^ val34) & (val33 ^ val35)) < 0;
                // A zero result repeats the loop; any nonzero result leaves it.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x02039C78, true));
                    goto __0x02039C78;
                }
                goto __0x02039C8A;
            __0x02039C8A:
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x02039C80, 3, true));
                uint val36 = 0;
                ctx.N = (int)val36 < 0;
                ctx.Z = val36 == 0;
                ctx.R0 = val36;
                // Releases the local block, then pops R3, R4 and R5 and takes the saved R14 as the
                // jump target.
                ctx.R13 = ctx.R13 + 16;
                uint val37 = ctx.R13;
                uint val38 = val37;
                ctx.R3 = Memory.Read32(val38);
                ctx.R4 = Memory.Read32((val38 + 4));
                ctx.R5 = Memory.Read32((val38 + 8));
                uint jumpAddr = Memory.Read32((val38 + 12));
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(val38, 4, false));
                // The stack pointer ends 32 bytes above its low point, back to its value on entry.
                ctx.R13 = val37 + 16;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 0x1) != 0));
                // If the popped address is the caller's, this is a normal return. The Thumb bit
                // (0x20) in CPSR is then set from bit 0 of the popped return address.
                if ((jumpAddr & ~(uint)0x1) == ofs4)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (jumpAddr & 0x1) << 5, 0xFF);
                    return;
                }
                // A popped address that is one of this routine's own labels continues inside it.
                switch (jumpAddr & ~(uint)0x1)
                {
                    case 0x02039C78: goto __0x02039C78;
                    case 0x02039C80: goto __0x02039C80;
                }
                switch (jumpAddr & ~(uint)0x1)
                {
                    case 0x02039C8A: goto __0x02039C8A;
                }
                // Any other address inside this routine's range is not a valid target and raises a
                // jump error.
                if ((jumpAddr & ~(uint)0x1) >= 0x02039C32 && (jumpAddr & ~(uint)0x1) <= 0x02039C93) throw Recomp.JumpError("FUN_02039C30", 0x02039C8E, jumpAddr);
                // An address outside the routine is run as an indirect jump. TailJump is then
                // given the current R14 and the caller's return address, and the Thumb bit is
                // updated from the target.
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, jumpAddr);
                Recomp.TailJump(ctx, retAddr, ofs4);
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (jumpAddr & 0x1) << 5, 0xFF);
                return;
            }
        }
    }
}
