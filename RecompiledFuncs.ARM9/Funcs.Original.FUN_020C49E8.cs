/*
 * Takes an object in R0 and a pointer to a word in R1, and updates up to three objects held in
 * fields 48, 52 and 56 of R0. A non-null field 48 gets bit 1 of its halfword at +60 set to whether
 * the word at R1 is non-zero. A non-null field 52 receives that word at +164. A non-null field 56
 * is called through slot 52 of the table its first word points to. R3 to R5 and R14 are pushed on
 * entry and popped on exit, and the popped address decides where execution continues.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C49E8(RecompContext ctx)
        {
            Recomp.NoteEntry(34359784u);
            uint cpsrSavedT = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume after an unwind re-enters at the matching label and skips the entry
            // bookkeeping and the push. Any other pending resume falls through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34359804u)) goto L_020c49f0;
                if (Recomp.TakePendingResume(34359822u)) goto L_020c4a0e;
                if (Recomp.TakePendingResume(34359834u)) goto L_020c4a1a;
                if (Recomp.TakePendingResume(34359848u)) goto L_020c4a28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34359776u, 4);
            Recomp.NoteBlock(ctx, 34359784u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34359784u);
            // Pushes R3, R4, R5 and R14 as a descending block, with R3 at the lowest address. The
            // pop loop reads them back in the same order.
            uint saveSp0 = ctx.R13;
            uint spPush0 = saveSp0 - 16u;
            Memory.Write32(spPush0, ctx.R3);
            Memory.Write32(spPush0 + 4u, ctx.R4);
            Memory.Write32(spPush0 + 8u, ctx.R5);
            Memory.Write32(spPush0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPush0, 4u, true);
            ctx.R13 = saveSp0 - 16u;
            // A zero field 48 skips the halfword update and goes straight to the field 52 check.
            ctx.R3 = Loads.Word(ctx.R0 + 48u);
            uint flagB = ctx.R3;
            ctx.Z = flagB == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34359822u, true);
                goto L_020c4a0e;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34359776u, 5);
            ctx.R2 = Loads.Word(ctx.R1);
                ctx.R3 = ctx.R3 + 24u;
                // R5 ends as 1 when the word at R1 is non-zero and 0 otherwise; it is the bit
                // written below.
                ctx.R5 = 1u;
                uint flagB0 = ctx.R2;
                ctx.Z = flagB0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34359804u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34359776u, 1);
                    ctx.R5 = 0u;
                }
            }
            L_020c49f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34359776u, 2) + CPUTiming.FetchCycles(34359808u, 7);
            ctx.R2 = Loads.Halfword(ctx.R3 + 36u);
            ctx.R4 = 2u;
            ctx.R2 = ctx.R2 & ~ctx.R4;
            // These shifts keep only bit 0 of R5 and move it to bit 1. With R5 = 1, 1 << 31 is
            // 0x80000000 and >> 30 gives 2; with R5 = 0 the result is 0.
            ctx.R4 = ctx.R5 << 16;
            ctx.R4 = ctx.R4 >> 16;
            ctx.R4 = ctx.R4 << 31;
            ctx.R4 = ctx.R4 >> 30;
            ctx.R2 = ctx.R2 | ctx.R4;
            // The store truncates to 16 bits, so only bit 1 of the halfword at field + 60 changes.
            Memory.Write16(ctx.R3 + 36u, (ushort)ctx.R2);
            L_020c4a0e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34359808u, 3);
            ctx.R3 = Loads.Word(ctx.R0 + 52u);
            uint flagB1 = ctx.R3;
            ctx.Z = flagB1 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34359834u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34359808u, 3);
            ctx.R2 = Loads.Word(ctx.R1);
                ctx.R3 = ctx.R3 + 164u;
                Memory.Write32(ctx.R3, ctx.R2);
            }
            L_020c4a1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34359808u, 3);
            // R0 is replaced by field 56, which becomes the receiver passed to the call.
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            uint cmp0 = ctx.R0;
            uint cmpR0 = 0u;
            uint cmpRes0 = cmp0 - cmpR0;
            ctx.N = (int)cmpRes0 < 0;
            ctx.Z = cmpRes0 == 0u;
            // Comparing with zero always sets C and always clears V; only Z chooses the branch.
            ctx.C = cmp0 >= cmpR0;
            ctx.V = (int)((cmp0 ^ cmpR0) & (cmp0 ^ cmpRes0)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34359848u, true);
                goto L_020c4a28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34359840u, 4);
            ctx.R2 = Loads.Word(ctx.R0);
            // R1 now carries the word itself rather than the pointer to it.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = Loads.Word(ctx.R2 + 52u);
            uint tgt0 = ctx.R2;
            // The link value has bit 0 set, so a callee that returns the way these functions do
            // sets CPSR bit 5 on coming back.
            ctx.R14 = 34359849u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt0, (tgt0 & 1u) != 0u);
            ctx.R14 = 34359849u;
            Recomp.LookupFunc(tgt0)(ctx);
            // If an unwind is in progress and it does not resume here, the function returns with
            // the pushed words still on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34359848u)) return;
            L_020c4a28:
            uint reg14Pop0;
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34359840u, 1);
                uint srcPop0 = ctx.R13;
                uint spPop0 = srcPop0;
                ctx.R3 = Memory.Read32(spPop0);
                ctx.R4 = Memory.Read32(spPop0 + 4u);
                ctx.R5 = Memory.Read32(spPop0 + 8u);
                reg14Pop0 = Memory.Read32(spPop0 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spPop0, 4u, false);
                ctx.R13 = srcPop0 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(reg14Pop0, (reg14Pop0 & 1u) != 0u);
                // This is the normal exit: the popped address matches the caller's return address
                // captured at entry.
                if ((reg14Pop0 & 0xFFFFFFFEu) == cpsrSavedT) goto DONE_020c4a28;
                switch (reg14Pop0 & 0xFFFFFFFEu)
                {
                    case 34359804u:
                        goto L_020c49f0;
                    case 34359822u:
                        goto L_020c4a0e;
                    case 34359834u:
                        goto L_020c4a1a;
                    case 34359848u:
                        // Intra-function target: local label exists, continue the local loop.
                        continue;
                    default:
                        // Addresses in the 64 bytes above this constant that match no label throw.
                        // Lower addresses wrap in the unsigned subtraction and pass. All others
                        // jump indirectly, then TailJump receives the old R14 and the entry
                        // address.
                        if ((reg14Pop0 & 0xFFFFFFFEu) - 34359786u < 64u) throw Recomp.JumpError("FUN_020C49E8", 34359848u, reg14Pop0);
                        uint spPopRetAddr0 = ctx.R14;
                        Recomp.IndirectJump(ctx, reg14Pop0);
                        Recomp.TailJump(ctx, spPopRetAddr0, cpsrSavedT);
                        goto DONE_020c4a28;
                }
            }
            DONE_020c4a28:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (reg14Pop0 & 1u) << 5, 0xFFu);
        }
    }
}
