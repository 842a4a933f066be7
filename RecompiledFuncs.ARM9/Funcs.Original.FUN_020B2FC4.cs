/*
 * Runs FUN_020B2F1C between two calls that each get the word loaded from 35289056 + 16 as R0.
 * FUN_020A4F54 comes first, with the incoming R1-R3 still in place. FUN_020B2F1C then gets all
 * four incoming arguments, and FUN_020A5368 follows with R1 = 1. The four arguments are kept in
 * R5, R4, R6 and R7 across the first call, so they can be handed on unchanged. Resume points,
 * cycle charges and return handling follow the same pattern as FUN_020B2F1C.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// <para>Original Address: <c>0x020B2FC4</c> - <c>0x020B2FF4</c></para>
            /// <para>Original Size: 48 bytes</para>
            /// </summary>
            public static void FUN_020B2FC4(RecompContext ctx)
            {
                Recomp.NoteEntry(34287556u);
                uint savedReturn = ctx.R14 & ~1u;
                // Resume targets, in order: 34287574 after FUN_020A4F54, 34287586 after
                // FUN_020B2F1C, and 34287596 after FUN_020A5368.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34287574u)) goto L_0;
                    if (Recomp.TakePendingResume(34287586u)) goto L_1;
                    if (Recomp.TakePendingResume(34287596u)) goto L_2;
                }
                // Charges the opening block's fetch cost and handles due events before the
                // prologue touches the stack.
                Scheduler.Cycles += CPUTiming.FetchCycles(34287552u, 9, true);
                Recomp.NoteBlock(ctx, 34287556u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34287556u);
                // Pushes R3-R7 and R14 as six words from sp-24; the epilogue pops them from the
                // same offsets in the same order.
                uint sp_0 = ctx.R13; // back up sp
                uint push_0 = sp_0 - 24u;
                Memory.Write32(push_0, ctx.R3);
                Memory.Write32(push_0 + 4u, ctx.R4);
                Memory.Write32(push_0 + 8u, ctx.R5);
                Memory.Write32(push_0 + 12u, ctx.R6);
                Memory.Write32(push_0 + 16u, ctx.R7);
                Memory.Write32(push_0 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_0, 6, true);
                ctx.R13 = sp_0 - 24u;
                // Keeps the arguments: R5 = first, R4 = second, R6 = third, and R7 = fourth below.
                // R1-R3 are not written before FUN_020A4F54, so that call sees the caller's values
                // in them.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287600u);
                ctx.R0 = 35289056u;
                ctx.R4 = ctx.R1;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                ctx.R6 = ctx.R2;
                // Adding 0 copies the fourth argument with flags set, so C and V always come out
                // false.
                uint lhs_0 = ctx.R3;
                uint rhs_0 = 0;
                uint result_0 = lhs_0 + rhs_0;
                ctx.N = (int)result_0 < 0;
                ctx.Z = result_0 == 0;
                ctx.C = result_0 < lhs_0;
                ctx.V = (int)((lhs_0 ^ result_0) & (rhs_0 ^ result_0)) < 0;
                ctx.R7 = result_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230100u, true);
                // As at every call here, the return address is the call site plus 1 for Thumb
                // state.
                ctx.R14 = 34287575u;
                Recomp.PushActiveCall(34287574u);
                Funcs.FUN_020A4F54(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution goes on only if this call site is the resume target;
                // otherwise the function returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287574u))
                    return;
            L_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287552u, 5, true) + CPUTiming.FetchCycles(34287584u, 1, true);
                // Puts the four arguments back into R0-R3 in their incoming order for
                // FUN_020B2F1C.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.R2 = ctx.R6;
                uint lhs_1 = ctx.R7;
                uint rhs_1 = 0;
                uint result_1 = lhs_1 + rhs_1;
                ctx.N = (int)result_1 < 0;
                ctx.Z = result_1 == 0;
                ctx.C = result_1 < lhs_1;
                ctx.V = (int)((lhs_1 ^ result_1) & (rhs_1 ^ result_1)) < 0;
                ctx.R3 = result_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34287388u, true);
                ctx.R14 = 34287587u;
                Recomp.PushActiveCall(34287586u);
                Funcs.FUN_020B2F1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287586u))
                    return;
            L_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287584u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287600u);
                ctx.R0 = 35289056u;
                // R1 = 1 for FUN_020A5368, and R0 is reloaded from base + 16 because the previous
                // call left its result there.
                uint result_2 = 1;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.R1 = result_2;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34231144u, true);
                ctx.R14 = 34287597u;
                Recomp.PushActiveCall(34287596u);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287596u))
                    return;
            L_2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34287584u, 1, true);
                // Pops the six words in push order, and R13 ends 24 bytes higher, at its entry
                // value.
                uint sp_1 = ctx.R13; // back up sp
                uint loc_0 = sp_1;
                ctx.R3 = Memory.Read32(loc_0);
                ctx.R4 = Memory.Read32(loc_0 + 4);
                ctx.R5 = Memory.Read32(loc_0 + 8);
                ctx.R6 = Memory.Read32(loc_0 + 12);
                ctx.R7 = Memory.Read32(loc_0 + 16);
                uint address_0 = Memory.Read32(loc_0 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loc_0, 6, false);
                ctx.R13 = sp_1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(address_0, (address_0 & 1) != 0);
                // Same check as in FUN_020B2F1C but with no inner labels. Any other address from
                // 34287558 up to 34287558 + 46 = 34287604, the end address in the summary, throws;
                // addresses outside that range go through IndirectJump and TailJump.
                if ((address_0 & ~1u) != savedReturn)
                {
                    if ((address_0 & ~1u) - 34287558u < 46)
                        throw Recomp.JumpError(nameof(FUN_020B2FC4), 34287596u, address_0);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, address_0);
                    Recomp.TailJump(ctx, returnAddress, savedReturn);
                }
                // The T bit follows bit 0 of the return address, as in FUN_020B2F1C.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((address_0 & 1u) << 5), 255);
            }
        }
    }
}
