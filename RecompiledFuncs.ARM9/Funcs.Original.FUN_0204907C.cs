/*
 * Runs an ARM Thumb routine on a RecompContext: registers live in ctx, memory goes through Memory
 * and Loads, and each block adds its fetch, read and jump costs to Scheduler.Cycles. After saving
 * R3–R7 and LR and reserving 56 bytes of locals, it uses R5 to pick one of two word tables, based
 * on whether R1 is zero. It then calls a chain of FUN_ helpers whose results choose the next
 * branch, and a loop headed at L6 runs until one of its paths leaves through L8 or L45. A status
 * halfword at 34590188+2 is written with 0, 1 or R4 along the way. The resume addresses checked at
 * entry are the return points of the calls, so an interrupted call can re-enter at the label after
 * it. The epilogue restores registers and then returns, jumps to a label here, or hands off to
 * IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs arrive in ctx: R0 points to a record whose halfword at +8 is used as a table
        /// index, R1 picks the word table, R13 is the stack pointer and R14 the return address. The
        /// result is left in ctx.R0: R4 when leaving through L3, and 0 when leaving through L45.
        /// </summary>
        public static void FUN_0204907C(RecompContext ctx)
        {
            // Entry is noted before the resume check, so resumed entries are recorded too.
            Recomp.NoteEntry(33853564u);
            // Bit 0 of LR only marks Thumb state, so it is cleared here and the epilogue compares
            // plain addresses against this value.
            uint returnAddress = ctx.R14 & ~1u;
            // With a resume pending, the first address that TakePendingResume accepts jumps
            // straight to the label after that call. This skips the prologue and every step before
            // that label.
            if (Recomp.HasPendingResume)
            {
                // Addresses are tried in ascending order. If none is taken, control falls through
                // to the normal prologue below.
                if (Recomp.TakePendingResume(33853588u)) goto L0;
                if (Recomp.TakePendingResume(33853600u)) goto L1;
                if (Recomp.TakePendingResume(33853618u)) goto L2;
                if (Recomp.TakePendingResume(33853632u)) goto L3;
                if (Recomp.TakePendingResume(33853636u)) goto L4;
                if (Recomp.TakePendingResume(33853642u)) goto L5;
                if (Recomp.TakePendingResume(33853644u)) goto L6;
                if (Recomp.TakePendingResume(33853654u)) goto L7;
                if (Recomp.TakePendingResume(33853668u)) goto L8;
                if (Recomp.TakePendingResume(33853674u)) goto L9;
                if (Recomp.TakePendingResume(33853676u)) goto L10;
                if (Recomp.TakePendingResume(33853690u)) goto L11;
                if (Recomp.TakePendingResume(33853720u)) goto L12;
                if (Recomp.TakePendingResume(33853736u)) goto L13;
                if (Recomp.TakePendingResume(33853742u)) goto L14;
                if (Recomp.TakePendingResume(33853750u)) goto L15;
                if (Recomp.TakePendingResume(33853758u)) goto L16;
                if (Recomp.TakePendingResume(33853764u)) goto L17;
                if (Recomp.TakePendingResume(33853788u)) goto L18;
                if (Recomp.TakePendingResume(33853796u)) goto L19;
                if (Recomp.TakePendingResume(33853802u)) goto L20;
                if (Recomp.TakePendingResume(33853810u)) goto L21;
                if (Recomp.TakePendingResume(33853820u)) goto L22;
                if (Recomp.TakePendingResume(33853826u)) goto L23;
                if (Recomp.TakePendingResume(33853830u)) goto L24;
                if (Recomp.TakePendingResume(33853834u)) goto L25;
                if (Recomp.TakePendingResume(33853836u)) goto L26;
                if (Recomp.TakePendingResume(33853840u)) goto L27;
                if (Recomp.TakePendingResume(33853842u)) goto L28;
                if (Recomp.TakePendingResume(33853846u)) goto L29;
                if (Recomp.TakePendingResume(33853856u)) goto L30;
                if (Recomp.TakePendingResume(33853866u)) goto L31;
                if (Recomp.TakePendingResume(33853876u)) goto L32;
                if (Recomp.TakePendingResume(33853878u)) goto L33;
                if (Recomp.TakePendingResume(33853886u)) goto L34;
                if (Recomp.TakePendingResume(33853902u)) goto L35;
                if (Recomp.TakePendingResume(33853910u)) goto L36;
                if (Recomp.TakePendingResume(33853918u)) goto L37;
                if (Recomp.TakePendingResume(33853926u)) goto L38;
                if (Recomp.TakePendingResume(33853932u)) goto L39;
                if (Recomp.TakePendingResume(33853936u)) goto L40;
                if (Recomp.TakePendingResume(33853942u)) goto L41;
                if (Recomp.TakePendingResume(33853948u)) goto L42;
                if (Recomp.TakePendingResume(33853958u)) goto L43;
                if (Recomp.TakePendingResume(33853968u)) goto L44;
                if (Recomp.TakePendingResume(33853970u)) goto L45;
                if (Recomp.TakePendingResume(33853972u)) goto L46;
            }
            // Charges the fetch cost of the prologue block: two fetches in one region plus nine in
            // the next.
            Scheduler.Cycles += CPUTiming.FetchCycles(33853536u, 2, true) + CPUTiming.FetchCycles(33853568u, 9, true);
            Recomp.NoteBlock(ctx, 33853564u);
            // Events are handled only once the cycle count reaches NextEvent. The same check is
            // repeated at L6, L8 and L26, which are the points control jumps back to.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33853564u); }
            uint sp = (uint)ctx.R13;
            // Pushes R3–R7 and LR as six words at sp-24, in register order with LR at the highest
            // address. The epilogue reads them back from the same offsets.
            uint savedBase = (uint)(sp - 24);
            Memory.Write32(savedBase, ctx.R3);
            Memory.Write32(savedBase + 4, ctx.R4);
            Memory.Write32(savedBase + 8, ctx.R5);
            Memory.Write32(savedBase + 12, ctx.R6);
            Memory.Write32(savedBase + 16, ctx.R7);
            Memory.Write32(savedBase + 20, ctx.R14);
            // The SequentialSaving amount is taken off the running total here, and again for the
            // matching reload in the epilogue.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedBase, 6, true);
            // SP drops 24 bytes for the saved registers and then 56 for locals, 80 in all. The
            // locals hold stack arguments at sp+0..8, the input R0 at sp+12, the table pointer at
            // sp+16, a byte at sp+20, and two structures at sp+24 and sp+40.
            ctx.R13 = sp - 24;
            ctx.R13 = (uint)ctx.R13 - 56;
            // The incoming R0 is kept at sp+12 because R0 is overwritten next; each loop pass
            // reloads it as R2 for FUN_0203FC2C.
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
            ctx.R0 = Loads.Halfword((uint)(ctx.R0 + 8));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853976u);
            ctx.R2 = 34485752;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853980u);
            ctx.R5 = 34592688;
            // The index is scaled by 4 and added to the constant base, so index 3 gives base+12.
            // The resulting pointer is stored at sp+16, and L10 later reads halfword entries from
            // it at a 4-byte stride.
            ctx.R0 = (uint)(ctx.R0 << 2);
            ctx.R0 = (uint)(ctx.R2 + ctx.R0);
            Memory.Write32((uint)(ctx.R13 + 16), ctx.R0);
            // Compares R1 with zero. Z is set only when R1 is zero; C is always set because any
            // value is unsigned >= 0.
            uint resultSub = (uint)ctx.R1 - (uint)0u;
            ctx.Z = resultSub == 0;
            ctx.C = (uint)ctx.R1 >= (uint)0u;
            ctx.V = ((long)(int)((uint)ctx.R1 ^ (uint)0u) & (long)(int)((uint)ctx.R1 ^ resultSub)) < 0;
            // A non-zero R1 keeps the first constant in R5. A zero R1 replaces it with a constant
            // 40 bytes higher, and every later R5-relative word (+4 through +36) comes from the
            // chosen table.
            if (!ctx.Z)
            {
                // The taken branch is charged as a jump to L0's address. The fall-through is
                // charged one fetch plus the word read for the second constant.
                Scheduler.Cycles += CPUTiming.JumpCycles(33853588u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33853568u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33853984u);
                ctx.R5 = 34592728;
            }
            // Both paths meet here with R5 set.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853568u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853988u);
            // R6 holds the status address only until L10 loads a table entry into R6. Later writes
            // to the same halfword reload the constant instead.
            ctx.R6 = 34590188;
            // A flag-setting move of zero into R4. R4 stays zero until L11 sets it to 1 or L18
            // takes the result of FUN_020405C0.
            uint r4 = 0u;
            ctx.N = ((int)r4) < 0;
            ctx.Z = r4 == 0;
            ctx.R4 = r4;
            // The status halfword is cleared before any helper in this method runs.
            Memory.Write16((uint)(ctx.R6 + 2), (ushort)ctx.R4);
            // The word at table +4 is the only argument, passed in R0.
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            // The link value is the call site plus one, with bit 0 marking Thumb. The epilogue and
            // resume logic mask that bit, so they still match the call site.
            ctx.R14 = 33853601u;
            // Each call is bracketed by PushActiveCall and PopActiveCall. If IsUnwinding is set
            // afterward and TryResumeAt refuses this site, the method returns at once without its
            // epilogue: SP stays lowered by 80 and the saved registers are not restored here.
            Recomp.PushActiveCall(33853600u);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853600u)) { return; }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853600u, 9, true);
            // The three zero words at sp, sp+4 and sp+8 are stack arguments for FUN_02045898. The
            // register arguments are two constants in R0 and R1 and zeros in R2 and R3.
            Memory.Write32((uint)ctx.R13, ctx.R4);
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853992u);
            ctx.R0 = 1962876349;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853996u);
            ctx.R1 = 2179150169;
            ctx.R2 = 0;
            uint r3 = 0u;
            ctx.N = ((int)r3) < 0;
            ctx.Z = r3 == 0;
            ctx.R3 = r3;
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839256u, true);
            ctx.R14 = 33853619u;
            Recomp.PushActiveCall(33853618u);
            FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853618u)) { return; }
            // A zero result leads to L4 and the main loop. A non-zero result sets the status to 1,
            // passes table word +8 to FUN_0203C0D8, and returns R4.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853600u, 2, true);
            uint resultSub2 = (uint)ctx.R0 - (uint)0u;
            ctx.N = ((int)resultSub2) < 0;
            ctx.Z = resultSub2 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)0u;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)0u) & (long)(int)((uint)ctx.R0 ^ resultSub2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853636u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33853600u, 5, true);
            uint r0 = 1u;
            ctx.N = ((int)r0) < 0;
            ctx.Z = r0 == 0;
            ctx.R0 = r0;
            Memory.Write16((uint)(ctx.R6 + 2), (ushort)ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 8));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33853633u;
            Recomp.PushActiveCall(33853632u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853632u)) { return; }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853632u, 2, true);
            // Adding zero is a flag-setting move: N and Z follow R4, while C and V come out clear
            // because adding zero cannot carry or overflow. The same pattern recurs before many
            // calls below.
            uint resultAdd = (uint)ctx.R4 + (uint)0u;
            ctx.N = ((int)resultAdd) < 0;
            ctx.Z = resultAdd == 0;
            ctx.C = resultAdd < (uint)ctx.R4;
            ctx.V = ((long)(int)((uint)ctx.R4 ^ resultAdd) & (long)(int)((uint)0u ^ resultAdd)) < 0;
            ctx.R0 = resultAdd;
            // Goes straight to the epilogue with R0 equal to R4. R4 is still the zero set at L0,
            // since no line on this path writes it.
            Scheduler.Cycles += CPUTiming.JumpCycles(33853972u, true);
            goto L46;
            // Reached when FUN_02045898 returned zero; table word +12 is passed to FUN_0203C160.
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853632u, 3, true);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 12));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33853643u;
            Recomp.PushActiveCall(33853642u);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853642u)) { return; }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853632u, 1, true);
            // R7 = sp+20 is the base for every later byte access: R7+0 is sp+20, R7+6 is sp+26
            // inside the sp+24 structure, and R7+22 is sp+42 inside the sp+40 structure. R7 is not
            // written in the loop, so it stays valid on each pass.
            ctx.R7 = ctx.R13 + 20;
            // Loop head. L27 and L44 branch back here after each pass.
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853632u, 5, true);
            Recomp.NoteBlock(ctx, 33853644u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33853644u); }
            // FUN_0203FC2C gets R0 = 2, R1 = 0 and R2 = the input pointer saved at sp+12.
            ctx.R2 = Loads.Word((uint)(ctx.R13 + 12));
            ctx.R0 = 2u;
            uint r1 = 0u;
            ctx.N = ((int)r1) < 0;
            ctx.Z = r1 == 0;
            ctx.R1 = r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33815596u, true);
            ctx.R14 = 33853655u;
            Recomp.PushActiveCall(33853654u);
            FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853654u)) { return; }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853632u, 4, true);
            // R1 = ~0 = 0xFFFFFFFF, so the compare tests whether the helper returned -1.
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            uint resultSub3 = (uint)ctx.R0 - (uint)ctx.R1;
            ctx.Z = resultSub3 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)ctx.R1;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)ctx.R1) & (long)(int)((uint)ctx.R0 ^ resultSub3)) < 0;
            // Any result other than -1 becomes the index used at L10. Exactly -1 ends the loop:
            // the status is set to 1, then L8 and L9 lead to L45, which returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853676u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33853632u, 1, true) + CPUTiming.FetchCycles(33853664u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853988u);
            ctx.R0 = 34590188;
            uint r1_2 = 1u;
            ctx.N = ((int)r1_2) < 0;
            ctx.Z = r1_2 == 0;
            ctx.R1 = r1_2;
            Memory.Write16((uint)(ctx.R0 + 2), (ushort)ctx.R1);
            // A shared exit reached from the -1 path and from L14. It passes table word +8 to
            // FUN_0203C0D8 and then returns 0 through L9 and L45.
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853664u, 3, true);
            Recomp.NoteBlock(ctx, 33853668u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33853668u); }
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 8));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33853675u;
            Recomp.PushActiveCall(33853674u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853674u)) { return; }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853664u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33853970u, true);
            goto L45;
            // The helper's result selects a halfword from the table saved at sp+16. For example,
            // R0 = 2 gives R1 = 8, and R6 becomes the halfword at [sp+16]+8. R6 then feeds several
            // calls for the rest of this pass.
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853664u, 7, true);
            ctx.R1 = (uint)(ctx.R0 << 2);
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 16));
            ctx.R6 = Loads.Halfword((uint)(ctx.R0 + ctx.R1));
            // FUN_0203C8C0 receives the sp+40 structure in R0 and the entry in R1.
            ctx.R0 = ctx.R13 + 40;
            uint resultAdd4 = (uint)ctx.R6 + (uint)0u;
            ctx.N = ((int)resultAdd4) < 0;
            ctx.Z = resultAdd4 == 0;
            ctx.C = resultAdd4 < (uint)ctx.R6;
            ctx.V = ((long)(int)((uint)ctx.R6 ^ resultAdd4) & (long)(int)((uint)0u ^ resultAdd4)) < 0;
            ctx.R1 = resultAdd4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33853691u;
            Recomp.PushActiveCall(33853690u);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853690u)) { return; }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853664u, 3, true) + CPUTiming.FetchCycles(33853696u, 4, true);
            // Reads the byte at sp+42 and sets R4 to 1. L14 stores that 1 into the status, and L18
            // replaces it with a call result.
            ctx.R0 = Memory.Read8((uint)(ctx.R7 + 22));
            ctx.R4 = 1u;
            // Adding 249 and then shifting left and right by 24 on a uint keeps only the low 8
            // bits. Byte 7 gives 256 and then 0, 8 gives 1, 9 gives 2, 6 gives 255, and 10 gives
            // 3.
            ctx.R0 = ctx.R0 + 249;
            ctx.R0 = (uint)(ctx.R0 << 24);
            ctx.R0 = (uint)(int)ctx.R0 >> 24;
            uint resultSub4 = (uint)ctx.R0 - (uint)2u;
            ctx.N = ((int)resultSub4) < 0;
            ctx.Z = resultSub4 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)2u;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)2u) & (long)(int)((uint)ctx.R0 ^ resultSub4)) < 0;
            // C set with Z clear means unsigned higher. Results 3..255 go to L19; only bytes 7, 8
            // and 9 continue to FUN_02075CCC.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853796u, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33853696u, 8, true);
            // The byte at sp+20 is cleared before FUN_02075CCC receives its address in R1, with R0
            // = R6 and R2 = R3 = 0.
            ctx.R0 = 0u;
            Memory.Write8((uint)ctx.R7, (byte)ctx.R0);
            uint resultAdd2 = (uint)ctx.R6 + (uint)0u;
            ctx.C = resultAdd2 < (uint)ctx.R6;
            ctx.V = ((long)(int)((uint)ctx.R6 ^ resultAdd2) & (long)(int)((uint)0u ^ resultAdd2)) < 0;
            ctx.R0 = resultAdd2;
            ctx.R1 = ctx.R13 + 20;
            ctx.R2 = 0u;
            uint r3_2 = 0u;
            ctx.N = ((int)r3_2) < 0;
            ctx.Z = r3_2 == 0;
            ctx.R3 = r3_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, true);
            ctx.R14 = 33853721u;
            Recomp.PushActiveCall(33853720u);
            FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853720u)) { return; }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853696u, 4, true);
            // The byte at sp+20 is read back after the call and compared with 99. If equal,
            // control continues through L13 and L14 and exits through L8; otherwise it goes to
            // L15.
            ctx.R1 = Memory.Read8((uint)ctx.R7);
            ctx.R0 = 99;
            uint resultSub5 = (uint)ctx.R0 - (uint)ctx.R1;
            ctx.Z = resultSub5 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)ctx.R1;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)ctx.R1) & (long)(int)((uint)ctx.R0 ^ resultSub5)) < 0;
            ctx.R0 = resultSub5;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853750u, true);
                goto L15;
            }
            // For a byte equal to 99, FUN_02025A28 gets R0 = 0 and a constant in R1. Then
            // FUN_0203C0D8 gets another constant in R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33853728u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854000u);
            ctx.R1 = 34598358;
            uint r0_2 = 0u;
            ctx.N = ((int)r0_2) < 0;
            ctx.Z = r0_2 == 0;
            ctx.R0 = r0_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33853737u;
            Recomp.PushActiveCall(33853736u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853736u)) { return; }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853728u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854004u);
            ctx.R0 = 1754355078;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33853743u;
            Recomp.PushActiveCall(33853742u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853742u)) { return; }
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853728u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33853988u);
            // The status halfword receives R4, which is 1 on this path because L11 set it. Control
            // then leaves through L8.
            ctx.R1 = 34590188;
            uint resultAdd3 = (uint)ctx.R4 + (uint)0u;
            ctx.N = ((int)resultAdd3) < 0;
            ctx.Z = resultAdd3 == 0;
            ctx.C = resultAdd3 < (uint)ctx.R4;
            ctx.V = ((long)(int)((uint)ctx.R4 ^ resultAdd3) & (long)(int)((uint)0u ^ resultAdd3)) < 0;
            ctx.R0 = resultAdd3;
            Memory.Write16((uint)(ctx.R1 + 2), (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33853668u, true);
            goto L8;
            // For a byte other than 99, FUN_02025A28 gets R0 = 0 and a different constant.
            // FUN_0203C160 then runs, followed by FUN_020405C0.
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853728u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854008u);
            ctx.R1 = 34598384;
            uint r0_4 = 0u;
            ctx.N = ((int)r0_4) < 0;
            ctx.Z = r0_4 == 0;
            ctx.R0 = r0_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33853759u;
            Recomp.PushActiveCall(33853758u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853758u)) { return; }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853728u, 1, true) + CPUTiming.FetchCycles(33853760u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854004u);
            ctx.R0 = 1754355078;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33853765u;
            Recomp.PushActiveCall(33853764u);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853764u)) { return; }
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853760u, 12, true);
            ctx.R0 = 0u;
            // The zero at sp+0 is FUN_020405C0's stack argument.
            Memory.Write32((uint)ctx.R13, ctx.R0);
            // R2 = 99 minus the byte, narrowed to a signed 16-bit value by shifting left 16 and
            // then arithmetically right 16. Byte 20 gives 79, and byte 100 gives -1, which is
            // 0xFFFFFFFF. R0 = R6, R1 = 0 and R3 = R4.
            ctx.R3 = Memory.Read8((uint)ctx.R7);
            ctx.R2 = 99u;
            ctx.R0 = ctx.R6;
            ctx.R2 = (uint)(ctx.R2 - ctx.R3);
            ctx.R2 = (uint)(ctx.R2 << 16);
            ctx.R1 = 0u;
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            uint resultAdd5 = (uint)ctx.R4 + (uint)0u;
            ctx.N = ((int)resultAdd5) < 0;
            ctx.Z = resultAdd5 == 0;
            ctx.C = resultAdd5 < (uint)ctx.R4;
            ctx.V = ((long)(int)((uint)ctx.R4 ^ resultAdd5) & (long)(int)((uint)0u ^ resultAdd5)) < 0;
            ctx.R3 = resultAdd5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33818048u, true);
            ctx.R14 = 33853789u;
            Recomp.PushActiveCall(33853788u);
            FUN_020405C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853788u)) { return; }
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853760u, 2, true) + CPUTiming.FetchCycles(33853792u, 1, true);
            // The result is kept in R4 for the multiplies at L21 and L43 and for the call at L42.
            ctx.R4 = ctx.R0;
            uint resultSub6 = (uint)ctx.R4 - (uint)0u;
            ctx.N = ((int)resultSub6) < 0;
            ctx.Z = resultSub6 == 0;
            ctx.C = (uint)ctx.R4 >= (uint)0u;
            ctx.V = ((long)(int)((uint)ctx.R4 ^ (uint)0u) & (long)(int)((uint)ctx.R4 ^ resultSub6)) < 0;
            // Z clear with N equal to V means signed greater than zero: a positive R4 goes on to
            // L19. Zero or negative values, including 0x80000000, go to L25, which passes table
            // word +28 to FUN_0203C0D8 and loops.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853796u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33853792u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33853834u, true);
                goto L25;
            }
            // Reached from L11 when the byte was not 7–9 (with R4 = 1), or from L18 with R4 > 0.
            // FUN_020750A0 receives the sp+40 structure.
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853792u, 3, true);
            ctx.R0 = ctx.R13 + 40;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 33853803u;
            Recomp.PushActiveCall(33853802u);
            FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853802u)) { return; }
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853792u, 4, true);
            // The FUN_020750A0 result becomes R1, and FUN_02025A28 is called with R0 = 10.
            uint resultAdd6 = (uint)ctx.R0 + (uint)0u;
            ctx.C = resultAdd6 < (uint)ctx.R0;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ resultAdd6) & (long)(int)((uint)0u ^ resultAdd6)) < 0;
            ctx.R1 = resultAdd6;
            uint r0_6 = 10u;
            ctx.N = ((int)r0_6) < 0;
            ctx.Z = r0_6 == 0;
            ctx.R0 = r0_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33853811u;
            Recomp.PushActiveCall(33853810u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853810u)) { return; }
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853792u, 5, true);
            // sp+44 is the word at offset 4 of the sp+40 structure. R1 is R4 times that word,
            // keeping only the low 32 bits; for example, R4 = 3 and a word of 20 give 60. R0 = 12.
            ctx.R1 = Loads.Word((uint)(ctx.R13 + 44));
            ctx.R0 = 12u;
            uint r1_5 = (uint)ctx.R4 * (uint)ctx.R1;
            ctx.R1 = r1_5;
            ctx.N = ((int)r1_5) < 0;
            ctx.Z = r1_5 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 33853821u;
            Recomp.PushActiveCall(33853820u);
            FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853820u)) { return; }
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853792u, 2, true) + CPUTiming.FetchCycles(33853824u, 1, true);
            // Table word +16 goes to FUN_0203C160. FUN_0203C2F8 then gets whatever R0 that call
            // left behind.
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 16));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
            ctx.R14 = 33853827u;
            Recomp.PushActiveCall(33853826u);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853826u)) { return; }
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
            ctx.R14 = 33853831u;
            Recomp.PushActiveCall(33853830u);
            FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853830u)) { return; }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 2, true);
            uint resultSub7 = (uint)ctx.R0 - (uint)2u;
            ctx.N = ((int)resultSub7) < 0;
            ctx.Z = resultSub7 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)2u;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)2u) & (long)(int)((uint)ctx.R0 ^ resultSub7)) < 0;
            // A result of 2 leads to L25. Any other value goes to L28.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853842u, true);
                goto L28;
            }
            // Loads table word +28. L26 is also entered from L32, which has already set R0 to word
            // +32 or +36.
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 1, true);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 28));
            // Every pass that ends here passes R0 to FUN_0203C0D8 and then returns to L6.
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 2, true);
            Recomp.NoteBlock(ctx, 33853836u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33853836u); }
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33853841u;
            Recomp.PushActiveCall(33853840u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853840u)) { return; }
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33853644u, true);
            goto L6;
            // The result of FUN_02075834 is compared, unsigned, with the word at sp+44. If it is
            // greater or equal, control goes to L30. If it is less, table word +32 is loaded and
            // control goes through L32 to L26.
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34035764u, true);
            ctx.R14 = 33853847u;
            Recomp.PushActiveCall(33853846u);
            FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853846u)) { return; }
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 3, true);
            ctx.R1 = Loads.Word((uint)(ctx.R13 + 44));
            uint resultSub8 = (uint)ctx.R0 - (uint)ctx.R1;
            ctx.N = ((int)resultSub8) < 0;
            ctx.Z = resultSub8 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)ctx.R1;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)ctx.R1) & (long)(int)((uint)ctx.R0 ^ resultSub8)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853856u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33853824u, 2, true);
                ctx.R0 = Loads.Word((uint)(ctx.R5 + 32));
                Scheduler.Cycles += CPUTiming.JumpCycles(33853876u, true);
                goto L32;
            }
            // Calls FUN_02075C14 with R6, 1 and 1. A result of -1 loads table word +36 and goes to
            // L26; any other result goes on to L33.
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853856u, 5, true);
            uint resultAdd7 = (uint)ctx.R6 + (uint)0u;
            ctx.C = resultAdd7 < (uint)ctx.R6;
            ctx.V = ((long)(int)((uint)ctx.R6 ^ resultAdd7) & (long)(int)((uint)0u ^ resultAdd7)) < 0;
            ctx.R0 = resultAdd7;
            ctx.R1 = 1u;
            uint r2_3 = 1u;
            ctx.N = ((int)r2_3) < 0;
            ctx.Z = r2_3 == 0;
            ctx.R2 = r2_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, true);
            ctx.R14 = 33853867u;
            Recomp.PushActiveCall(33853866u);
            FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853866u)) { return; }
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853856u, 4, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            uint resultSub9 = (uint)ctx.R0 - (uint)ctx.R1;
            ctx.N = ((int)resultSub9) < 0;
            ctx.Z = resultSub9 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)ctx.R1;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)ctx.R1) & (long)(int)((uint)ctx.R0 ^ resultSub9)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853878u, true);
                goto L33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33853856u, 1, true);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 36));
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853856u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33853836u, true);
            goto L26;
            // FUN_0203C8C0 fills the sp+24 structure for the entry. Its byte at sp+26 (R7+6) then
            // picks one of four words.
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853856u, 4, true);
            ctx.R0 = ctx.R13 + 24;
            uint resultAdd8 = (uint)ctx.R6 + (uint)0u;
            ctx.N = ((int)resultAdd8) < 0;
            ctx.Z = resultAdd8 == 0;
            ctx.C = resultAdd8 < (uint)ctx.R6;
            ctx.V = ((long)(int)((uint)ctx.R6 ^ resultAdd8) & (long)(int)((uint)0u ^ resultAdd8)) < 0;
            ctx.R1 = resultAdd8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 33853887u;
            Recomp.PushActiveCall(33853886u);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853886u)) { return; }
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853856u, 1, true) + CPUTiming.FetchCycles(33853888u, 2, true);
            ctx.R0 = Memory.Read8((uint)(ctx.R7 + 6));
            uint resultSub10 = (uint)ctx.R0 - (uint)7u;
            ctx.Z = resultSub10 == 0;
            ctx.C = (uint)ctx.R0 >= (uint)7u;
            ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)7u) & (long)(int)((uint)ctx.R0 ^ resultSub10)) < 0;
            // A byte of 7 goes to L35 (offset 100), 8 to L36 (104), 9 to L37 (108), and any other
            // value to L38 (112). Each loads R1 from the word at 34591724 plus that offset, sets
            // R0 = 0, and joins at L39.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33853902u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33853888u, 2, true);
                uint resultSub11 = (uint)ctx.R0 - (uint)8u;
                ctx.Z = resultSub11 == 0;
                ctx.C = (uint)ctx.R0 >= (uint)8u;
                ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)8u) & (long)(int)((uint)ctx.R0 ^ resultSub11)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33853910u, true);
                    goto L36;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33853888u, 2, true);
                uint resultSub12 = (uint)ctx.R0 - (uint)9u;
                ctx.Z = resultSub12 == 0;
                ctx.C = (uint)ctx.R0 >= (uint)9u;
                ctx.V = ((long)(int)((uint)ctx.R0 ^ (uint)9u) & (long)(int)((uint)ctx.R0 ^ resultSub12)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33853918u, true);
                    goto L37;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33853888u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33853926u, true);
                goto L38;
            }
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853888u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854012u);
            ctx.R1 = 34591724;
            uint r0_20 = 0u;
            ctx.N = ((int)r0_20) < 0;
            ctx.Z = r0_20 == 0;
            ctx.R0 = r0_20;
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 100));
            Scheduler.Cycles += CPUTiming.JumpCycles(33853932u, true);
            goto L39;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853888u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854012u);
            ctx.R1 = 34591724;
            uint r0_21 = 0u;
            ctx.N = ((int)r0_21) < 0;
            ctx.Z = r0_21 == 0;
            ctx.R0 = r0_21;
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 104));
            Scheduler.Cycles += CPUTiming.JumpCycles(33853932u, true);
            goto L39;
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853888u, 1, true) + CPUTiming.FetchCycles(33853920u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854012u);
            ctx.R1 = 34591724;
            uint r0_22 = 0u;
            ctx.N = ((int)r0_22) < 0;
            ctx.Z = r0_22 == 0;
            ctx.R0 = r0_22;
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 108));
            Scheduler.Cycles += CPUTiming.JumpCycles(33853932u, true);
            goto L39;
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853920u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33854012u);
            ctx.R1 = 34591724;
            uint r0_23 = 0u;
            ctx.N = ((int)r0_23) < 0;
            ctx.Z = r0_23 == 0;
            ctx.R0 = r0_23;
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 112));
            // FUN_02025A28 gets R0 = 0 and the selected word. Table words +20 and +24 then each go
            // to FUN_0203C0D8.
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853920u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 33853937u;
            Recomp.PushActiveCall(33853936u);
            FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853936u)) { return; }
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853920u, 3, true);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 20));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33853943u;
            Recomp.PushActiveCall(33853942u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853942u)) { return; }
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853920u, 3, true);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 24));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
            ctx.R14 = 33853949u;
            Recomp.PushActiveCall(33853948u);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853948u)) { return; }
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853920u, 2, true) + CPUTiming.FetchCycles(33853952u, 3, true);
            // Calls FUN_02075C14 with R6, R4 and 0. R4 is 1 if L11 came straight here, or the
            // positive result of FUN_020405C0.
            ctx.R0 = ctx.R6;
            uint resultAdd9 = (uint)ctx.R4 + (uint)0u;
            ctx.C = resultAdd9 < (uint)ctx.R4;
            ctx.V = ((long)(int)((uint)ctx.R4 ^ resultAdd9) & (long)(int)((uint)0u ^ resultAdd9)) < 0;
            ctx.R1 = resultAdd9;
            uint r2_6 = 0u;
            ctx.N = ((int)r2_6) < 0;
            ctx.Z = r2_6 == 0;
            ctx.R2 = r2_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, true);
            ctx.R14 = 33853959u;
            Recomp.PushActiveCall(33853958u);
            FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853958u)) { return; }
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853952u, 5, true);
            // R0 = 0 minus the word at sp+44, so C is set only when that word is zero. It is then
            // multiplied by R4 with wraparound: R4 = 3 and a word of 20 give -60, which is
            // 0xFFFFFFC4, passed to FUN_02075840.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 44));
            uint resultSub13 = (uint)0u - (uint)ctx.R0;
            ctx.C = (uint)0u >= (uint)ctx.R0;
            ctx.V = ((long)(int)((uint)0u ^ (uint)ctx.R0) & (long)(int)((uint)0u ^ resultSub13)) < 0;
            ctx.R0 = resultSub13;
            uint r0_11 = (uint)ctx.R4 * (uint)ctx.R0;
            ctx.R0 = r0_11;
            ctx.N = ((int)r0_11) < 0;
            ctx.Z = r0_11 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34035776u, true);
            ctx.R14 = 33853969u;
            Recomp.PushActiveCall(33853968u);
            FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33853968u)) { return; }
            // After FUN_02075840 the loop restarts at L6.
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853952u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33853644u, true);
            goto L6;
            // Sets R0 = 0 with flags, which is the result for the L8 exits, and falls into the
            // epilogue.
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(33853952u, 1, true);
            uint r0_12 = 0u;
            ctx.N = ((int)r0_12) < 0;
            ctx.Z = r0_12 == 0;
            ctx.R0 = r0_12;
            // The do-while(false) runs once. After the default case's break it exits to L47 like
            // the direct return.
            L46:
            uint poppedLr;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33853952u, 2, true);
                // SP moves up 56 to release the locals. The six words are then read back from the
                // prologue's offsets, and SP moves up 24 more to its value at entry.
                ctx.R13 = (uint)ctx.R13 + 56;
                uint spAfter = (uint)ctx.R13;
                uint restoreBase = spAfter;
                ctx.R3 = Memory.Read32(restoreBase);
                ctx.R4 = Memory.Read32(restoreBase + 4);
                ctx.R5 = Memory.Read32(restoreBase + 8);
                ctx.R6 = Memory.Read32(restoreBase + 12);
                ctx.R7 = Memory.Read32(restoreBase + 16);
                poppedLr = Memory.Read32(restoreBase + 20);
                // SequentialSaving is called with false here, where the prologue passed true.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 6, false);
                ctx.R13 = spAfter + 24;
                // The jump cost uses bit 0 of the popped value as the Thumb flag.
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedLr, (poppedLr & 1U) != 0);
                // The normal case: the popped LR matches the caller's return address captured at
                // entry, ignoring bit 0.
                if ((poppedLr & ~1u) == returnAddress) { goto L47; }
                uint target = poppedLr & ~1u;
                // Otherwise, a popped address equal to one of this method's labels continues
                // there, using the registers just restored.
                switch(target)
                {
                    case 33853588:
                        goto L0;
                    case 33853636:
                        goto L4;
                    case 33853644:
                        goto L6;
                    case 33853668:
                        goto L8;
                    case 33853676:
                        goto L10;
                    case 33853750:
                        goto L15;
                    case 33853796:
                        goto L19;
                    case 33853834:
                        goto L25;
                    case 33853836:
                        goto L26;
                    case 33853842:
                        goto L28;
                    case 33853856:
                        goto L30;
                    case 33853876:
                        goto L32;
                    case 33853878:
                        goto L33;
                    case 33853902:
                        goto L35;
                    case 33853910:
                        goto L36;
                    case 33853918:
                        goto L37;
                    case 33853926:
                        goto L38;
                    case 33853932:
                        goto L39;
                    case 33853970:
                        goto L45;
                    case 33853972:
                        goto L46;
                    default:
                        // The unsigned subtraction makes this a range check: addresses 33853566
                        // through 33854015 that are not listed labels raise JumpError. Lower
                        // addresses wrap around, for example 33853565 gives 0xFFFFFFFF, and are
                        // handled like outside addresses.
                        if (target - 33853566 < 450)
                        {
                            throw Recomp.JumpError("FUN_0204907C", 33853974u, poppedLr);
                        }
                        // For an outside target, R14 is captured, IndirectJump runs code at the
                        // popped address, and TailJump then gets that R14 together with the entry
                        // return address.
                        uint returnTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, poppedLr);
                        Recomp.TailJump(ctx, returnTarget, returnAddress);
                        break;
                }
            } while (false);
            // Bit 5 of the CPSR is the Thumb state bit. It takes bit 0 of the return address, and
            // 0xFFFFFFDF keeps every other bit.
            L47:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((poppedLr & 1U)) << 5), 0xFF);
        }
    }
}
