/*
 * Gathers five fields of the structure at R0 and passes them to FUN_020CF5A4. The word at offset
 * 24 goes in R0, and the signed halfwords at offsets 14, 16 and 10 go in R1, R2 and R3. The signed
 * halfword at offset 12 goes in the first stack slot. These are the offsets that FUN_020CFD78 and
 * FUN_020CFD80 write. R2 to R4 and the return address are saved around the call, and the closing
 * pop restores them; its target decides between a plain return and a jump elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFD58(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfd58u);
            uint __saved_reentry = ctx.R14 & ~1u;
            // A pending resume for 0x020cfd74, the instruction after the call, skips the push and
            // the call, so only the closing pop runs, against whatever frame R13 points to at that
            // moment.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020cfd74u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd40u, 4, true) + CPUTiming.FetchCycles(0x020cfd60u, 10, true);
                Recomp.NoteBlock(ctx, 0x020cfd58u);
                // PUSH {R2, R3, R4, R14}
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfd58u);
                // The slot for R2 is the lowest of the four, at the new R13, and the stack
                // argument later overwrites it; the R2 popped at the end is therefore that slot's
                // content, not the caller's R2.
                uint __pushAddr = (ctx.R13 - 16);
                Write32(__pushAddr, ctx.R2);
                Write32(__pushAddr + 4, ctx.R3);
                Write32(__pushAddr + 8, ctx.R4);
                Write32(__pushAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 4, true);
                ctx.R13 = ctx.R13 - 16;
                // ADDS R3, R0, #0
                {
                    // R3 takes the structure pointer so that R0 is free for the first argument;
                    // every later load indexes from R3, and R3 itself is loaded last.
                    uint a = (uint)ctx.R0, b = 0, r = (uint)(a + b);
                    ctx.C = r < a;
                    ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                    ctx.R3 = r;
                }
                // MOVS R0, #0xc
                ctx.R0 = (uint)12;
                // LDRSH R0, [R3, R0]
                ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
                // MOVS R1, #0xe
                ctx.R1 = (uint)14;
                // MOVS R2, #0x10
                ctx.R2 = (uint)16;
                // STR R0, [R13]
                Write32(ctx.R13, ctx.R0);
                // MOVS R4, #0xa
                {
                    uint v = (uint)10;
                    ctx.N = ((int)v < 0);
                    ctx.Z = (v == 0);
                    ctx.R4 = v;
                }
                // LDR R0, [R3, #0x18]
                ctx.R0 = Loads.Word(ctx.R3 + 24);
                // LDRSH R1, [R3, R1]
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                // LDRSH R2, [R3, R2]
                ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                // LDRSH R3, [R3, R4]
                ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
                // BL FUN_020CF5A4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf5a4u, true);
                // The link value 0x020cfd75 is the return address with bit 0 set to mark Thumb
                // state; the same address without that bit is where the unwind check below
                // resumes.
                ctx.R14 = 0x020cfd75u;
                Recomp.PushActiveCall(0x020cfd74u);
                Funcs.FUN_020CF5A4(ctx);
                Recomp.PopActiveCall();
                // If the callee leaves an unwind in progress that does not resume here, the
                // function returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cfd74u))
                    return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cfd60u, 1, true);
            // LDMIA SP!, {R2, R3, R4, R15}
            uint __base = ctx.R13;
            uint __addr = __base;
            ctx.R2 = Read32(__addr);
            ctx.R3 = Read32(__addr + 4);
            ctx.R4 = Read32(__addr + 8);
            uint target = Read32(__addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
            ctx.R13 = __base + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // Any target other than the caller's own return point counts as a jump. A target
            // inside this function's code is an error; any other target is dispatched and then
            // handed back through TailJump.
            if ((target & ~1u) != __saved_reentry)
            {
                if (((target & ~1u) >= 0x020cfd5au) && ((target & ~1u) < 0x020cfd76u))
                {
                    throw Recomp.JumpError("FUN_020CFD58", 0x020cfd74u, target);
                }
                uint __saved_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, __saved_ret, __saved_reentry);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((target & 1u)) << 5), 0x000000FF);
        }
    }
}
