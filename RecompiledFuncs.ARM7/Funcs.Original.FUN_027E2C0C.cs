/*
 * Loops over items: FUN_037FCD2C is called with R8+0x88, a pointer to the stack slot at SP and a
 * count of 1, and it leaves an item pointer in that slot. A zero item ends the loop through
 * FUN_037FC730 and FUN_027E2C94, which pops the ten saved registers and returns. A nonzero item
 * starts with a halfword code. Codes below 46 select a handler from the word table at R6, which
 * runs while the word at R9+4 is 1. Every nonzero item then gets bit 15 set in its code before the
 * next pass.
 */
using LibRecomp.ARM7;
using LibRecomp;
using NTRModern.ARM7;
#pragma warning disable CS8500
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E2C0C(RecompContext ctx)
            {
                Recomp.NoteEntry(41823244u);
                uint r14_sv = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(41823280u)) goto pending_resume_41823280;
                    if (Recomp.TakePendingResume(41823296u)) goto pending_resume_41823296;
                    if (Recomp.TakePendingResume(41823312u)) goto pending_resume_41823312;
                    if (Recomp.TakePendingResume(41823316u)) goto pending_resume_41823316;
                    if (Recomp.TakePendingResume(41823360u)) goto pending_resume_41823360;
                    if (Recomp.TakePendingResume(41823364u)) goto pending_resume_41823364;
                }
                Scheduler.Cycles += 60;
                Recomp.NoteBlock(ctx, 41823244u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823244u);
                uint r13_4 = ctx.R13; // ADDR:027E2C0C
                // Ten words are pushed, with R3 at SP and LR at SP+36. The R3 slot is then reused
                // as the out-parameter for each item pointer, and FUN_027E2C94 pops this same
                // frame.
                uint __loc_24 = r13_4 - 40u;
                Memory.Write32(__loc_24, ctx.R3);
                Memory.Write32(__loc_24 + 4u, ctx.R4);
                Memory.Write32(__loc_24 + 8u, ctx.R5);
                Memory.Write32(__loc_24 + 12u, ctx.R6);
                Memory.Write32(__loc_24 + 16u, ctx.R7);
                Memory.Write32(__loc_24 + 20u, ctx.R8);
                Memory.Write32(__loc_24 + 24u, ctx.R9);
                Memory.Write32(__loc_24 + 28u, ctx.R10);
                Memory.Write32(__loc_24 + 32u, ctx.R11);
                Memory.Write32(__loc_24 + 36u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_24, 10);
                ctx.R13 = r13_4 - 40u;
                // Loop constants: R8 is the base for the fetch call, R9 is the structure stored
                // 0x550 past the first pool word, R6 is the handler table, R4 is the mask for
                // codes with bit 15 set, and R7 and R5 are the 1 and 0 stored at R9+4.
                ctx.R0 = Loads.Word(41823388u); // Pool(41823388u)
                ctx.R8 = Loads.Word(41823392u); // Pool(41823392u)
                ctx.R9 = Loads.Word(ctx.R0 + 0x550u);
                ctx.R6 = Loads.Word(41823396u); // Pool(41823396u)
                ctx.R4 = Loads.Word(41823400u); // Pool(41823400u)
                ctx.R11 = ctx.R13;
                ctx.R7 = 1u;
                ctx.R5 = 0u;
                // Loop head. Events are checked on every pass, so a long run of items still lets
                // the scheduler act.
                pending_resume_41823280: {}
                Scheduler.Cycles += 16;
                Recomp.NoteBlock(ctx, 41823280u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823280u);
                ctx.R1 = ctx.R11;
                ctx.R2 = 1u;
                ctx.R0 = ctx.R8 + 0x88u;
                Scheduler.Cycles += 4;
                ctx.R14 = 41823296u;
                Recomp.PushActiveCall(41823296u);
                Funcs.FUN_037FCD2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823296u)) return;
                pending_resume_41823296: {}
                Scheduler.Cycles += 14;
                // Read back the item pointer that FUN_037FCD2C left in the slot at SP.
                ctx.R0 = Loads.Word(ctx.R13);
                uint cmp_43 = ctx.R0;
                uint cmpRhs_43 = 0u;
                uint cmpRes_43 = cmp_43 - cmpRhs_43;
                ctx.N = (int)cmpRes_43 < 0;
                ctx.Z = cmpRes_43 == 0u;
                ctx.C = cmp_43 >= cmpRhs_43;
                ctx.V = (int)((cmp_43 ^ cmpRhs_43) & (cmp_43 ^ cmpRes_43)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto pending_resume_41823316;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41823312u;
                Recomp.PushActiveCall(41823312u);
                Funcs.FUN_037FC730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823312u)) return;
                pending_resume_41823312: {}
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // Exit path: after FUN_037FC730, FUN_027E2C94 restores the frame pushed here, and
                // the tail jump completes the return against the entry LR.
                uint __tail_r14_59 = ctx.R14;
                Funcs.FUN_027E2C94(ctx);
                Recomp.TailJump(ctx, __tail_r14_59, r14_sv);
                return;
                pending_resume_41823316: {}
                Scheduler.Cycles += 22;
                // The code is the item's first halfword. If bit 15 is set, it is ANDed with R4
                // before the range check.
                ctx.R10 = Loads.Halfword(ctx.R0);
                uint and_66 = ctx.R10 & 0x8000u;
                ctx.Z = and_66 == 0u;
                if (!ctx.Z)
                {
                    ctx.R10 = ctx.R10 & ctx.R4;
                }
                uint cmp_76 = ctx.R10;
                uint cmpRhs_76 = 46u;
                uint cmpRes_76 = cmp_76 - cmpRhs_76;
                ctx.N = (int)cmpRes_76 < 0;
                ctx.Z = cmpRes_76 == 0u;
                ctx.C = cmp_76 >= cmpRhs_76;
                ctx.V = (int)((cmp_76 ^ cmpRhs_76) & (cmp_76 ^ cmpRes_76)) < 0;
                // Unsigned compare: codes of 46 and above, such as 50, skip the handler and go
                // straight to marking the item.
                if (ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto pending_resume_41823364;
                }
                Scheduler.Cycles += 56;
                Memory.Write32(ctx.R9 + 4u, ctx.R7);
                Memory.Write16(ctx.R9 + 2u, (ushort)ctx.R10);
                ctx.R0 = Loads.Word(ctx.R13);
                // The handler address is the table word at R6 + code*4, so code 5 reads R6+20. The
                // handler is called with R0 = the item pointer and is resolved through LookupFunc,
                // because it is known only at run time.
                ctx.R1 = Loads.Word(ctx.R6 + (ctx.R10 << 2));
                ctx.R14 = 41823360u;
                uint tgt_99 = ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(tgt_99, (tgt_99 & 1u) != 0u);
                ctx.R14 = 41823360u;
                Recomp.LookupFunc(tgt_99)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823360u)) return;
                pending_resume_41823360: {}
                Scheduler.Cycles += 18;
                // After the handler returns, the word at R9+4 goes back to 0.
                Memory.Write32(ctx.R9 + 4u, ctx.R5);
                pending_resume_41823364: {}
                Scheduler.Cycles += 32;
                ctx.R0 = Loads.Word(ctx.R13);
                // The item is marked by writing its code back with bit 15 set, so code 5 becomes
                // 0x8005. The item pointer is re-read from the stack slot because the handler path
                // may have changed R0.
                ctx.R1 = ctx.R10 | 0x8000u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += 22;
                // Unconditional branch back: the loop ends only through the zero-item path.
                goto pending_resume_41823280;
            }
        }
    }
}
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8604
#pragma warning restore CS8500
