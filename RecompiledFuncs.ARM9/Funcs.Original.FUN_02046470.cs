/*
 * Runs a guest routine whose branches depend on its R3 argument, kept in R5. A retry loop starting
 * at L_020464a6 calls FUN_0204318C and FUN_0203C160/FUN_0203C2F8 pairs and switches the halfword
 * at 0x20fcdee between 0 and 1. The loop either exits early or reaches the main body at
 * L_02046526. The main body fills the sp+0x10 buffer through FUN_020D8xxx calls and polls
 * FUN_020D9170 until it returns 0. It then either spins forever after an indirect call or runs a
 * fixed setup sequence. R0 returns 0xffffffff from the early exits, and 1 or 0 from the setup
 * sequence.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in R0-R3. R0 is kept in R6 and, when nonzero, goes to FUN_0203CD20
        /// together with the R1 argument. R1 is stored at [sp]. The low half of R2 ends up at
        /// sp+0x112. R3, kept in R5, chooses between the paired constants and decides which
        /// confirmation steps run. The result is in R0 when control reaches the shared epilogue at
        /// L_020466ca.
        /// </summary>
        public static void FUN_02046470(LibRecomp.RecompContext ctx)
        {
            // Runs on both fresh and resumed entries, before any resume target is taken.
            Recomp.NoteEntry(0x2046470);
            // Taken before anything in the body writes R14. The epilogue compares the popped
            // return address against this value, with the Thumb bit cleared on both sides.
            uint lr_77 = ctx.R14 & 0xFFFFFFFEu;
            // A resumed run jumps straight to its saved return point. That skips the prologue,
            // because the stack frame and saved registers from the interrupted run are still in
            // emulated memory. Every label listed here also has a matching TryResumeAt check after
            // its call.
            if (Recomp.HasPendingResume)
            {
                // Only a label whose address TakePendingResume accepts is entered. If none of the
                // listed addresses matches, execution falls through to the ordinary prologue below
                // as if the entry were fresh.
                if (Recomp.TakePendingResume(0x2046486)) goto L_02046486;
                if (Recomp.TakePendingResume(0x2046496)) goto L_02046496;
                if (Recomp.TakePendingResume(0x204649a)) goto L_0204649a;
                if (Recomp.TakePendingResume(0x20464a6)) goto L_020464a6;
                if (Recomp.TakePendingResume(0x20464b4)) goto L_020464b4;
                if (Recomp.TakePendingResume(0x20464b8)) goto L_020464b8;
                if (Recomp.TakePendingResume(0x20464c4)) goto L_020464c4;
                if (Recomp.TakePendingResume(0x20464d4)) goto L_020464d4;
                if (Recomp.TakePendingResume(0x20464e8)) goto L_020464e8;
                if (Recomp.TakePendingResume(0x20464ec)) goto L_020464ec;
                if (Recomp.TakePendingResume(0x20464f0)) goto L_020464f0;
                if (Recomp.TakePendingResume(0x20464fe)) goto L_020464fe;
                if (Recomp.TakePendingResume(0x2046500)) goto L_02046500;
                if (Recomp.TakePendingResume(0x2046508)) goto L_02046508;
                if (Recomp.TakePendingResume(0x204650c)) goto L_0204650c;
                if (Recomp.TakePendingResume(0x2046510)) goto L_02046510;
                if (Recomp.TakePendingResume(0x204651e)) goto L_0204651e;
                if (Recomp.TakePendingResume(0x2046522)) goto L_02046522;
                if (Recomp.TakePendingResume(0x2046524)) goto L_02046524;
                if (Recomp.TakePendingResume(0x2046526)) goto L_02046526;
                if (Recomp.TakePendingResume(0x204652e)) goto L_0204652e;
                if (Recomp.TakePendingResume(0x2046532)) goto L_02046532;
                if (Recomp.TakePendingResume(0x204653e)) goto L_0204653e;
                if (Recomp.TakePendingResume(0x2046540)) goto L_02046540;
                if (Recomp.TakePendingResume(0x204654a)) goto L_0204654a;
                if (Recomp.TakePendingResume(0x2046562)) goto L_02046562;
                if (Recomp.TakePendingResume(0x204656c)) goto L_0204656c;
                if (Recomp.TakePendingResume(0x2046574)) goto L_02046574;
                if (Recomp.TakePendingResume(0x204657c)) goto L_0204657c;
                if (Recomp.TakePendingResume(0x2046584)) goto L_02046584;
                if (Recomp.TakePendingResume(0x2046592)) goto L_02046592;
                if (Recomp.TakePendingResume(0x204659c)) goto L_0204659c;
                if (Recomp.TakePendingResume(0x204659e)) goto L_0204659e;
                if (Recomp.TakePendingResume(0x20465a2)) goto L_020465a2;
                if (Recomp.TakePendingResume(0x20465a8)) goto L_020465a8;
                if (Recomp.TakePendingResume(0x20465ca)) goto L_020465ca;
                if (Recomp.TakePendingResume(0x20465d2)) goto L_020465d2;
                if (Recomp.TakePendingResume(0x20465d6)) goto L_020465d6;
                if (Recomp.TakePendingResume(0x20465d8)) goto L_020465d8;
                if (Recomp.TakePendingResume(0x20465e0)) goto L_020465e0;
                if (Recomp.TakePendingResume(0x20465ec)) goto L_020465ec;
                if (Recomp.TakePendingResume(0x20465f6)) goto L_020465f6;
                if (Recomp.TakePendingResume(0x20465fe)) goto L_020465fe;
                if (Recomp.TakePendingResume(0x2046604)) goto L_02046604;
                if (Recomp.TakePendingResume(0x2046616)) goto L_02046616;
                if (Recomp.TakePendingResume(0x2046624)) goto L_02046624;
                if (Recomp.TakePendingResume(0x2046632)) goto L_02046632;
                if (Recomp.TakePendingResume(0x204663a)) goto L_0204663a;
                if (Recomp.TakePendingResume(0x2046640)) goto L_02046640;
                if (Recomp.TakePendingResume(0x204664c)) goto L_0204664c;
                if (Recomp.TakePendingResume(0x2046658)) goto L_02046658;
                if (Recomp.TakePendingResume(0x204665e)) goto L_0204665e;
                if (Recomp.TakePendingResume(0x2046662)) goto L_02046662;
                if (Recomp.TakePendingResume(0x204666c)) goto L_0204666c;
                if (Recomp.TakePendingResume(0x2046676)) goto L_02046676;
                if (Recomp.TakePendingResume(0x2046682)) goto L_02046682;
                if (Recomp.TakePendingResume(0x204668c)) goto L_0204668c;
                if (Recomp.TakePendingResume(0x2046690)) goto L_02046690;
                if (Recomp.TakePendingResume(0x2046696)) goto L_02046696;
                if (Recomp.TakePendingResume(0x204669e)) goto L_0204669e;
                if (Recomp.TakePendingResume(0x20466a4)) goto L_020466a4;
                if (Recomp.TakePendingResume(0x20466a8)) goto L_020466a8;
                if (Recomp.TakePendingResume(0x20466b8)) goto L_020466b8;
                if (Recomp.TakePendingResume(0x20466bc)) goto L_020466bc;
                if (Recomp.TakePendingResume(0x20466c2)) goto L_020466c2;
                if (Recomp.TakePendingResume(0x20466c8)) goto L_020466c8;
                if (Recomp.TakePendingResume(0x20466ca)) goto L_020466ca;
            }
            // The base passed to FetchCycles is the 0x20-aligned address that holds the code being
            // charged: 0x2046460 here, for the entry at 0x2046470. Later blocks use 0x2046480,
            // 0x20464a0 and so on in the same way.
            Sched.Cycles += CPUTiming.FetchCycles(0x2046460, 8, true);
            // Marks a block start for the runtime before the event check. The same
            // NoteBlock/HandleEvents pair opens L_020464a6, L_0204659e and L_020465d2, and each of
            // them is a loop target. So long loops still reach an event check on every pass.
            Recomp.NoteBlock(ctx, 0x2046470);
            // Pending scheduler events are serviced only at block starts like this one, never
            // partway through a block.
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x2046470);
            // Pushes R4-R7 and R14 as five words (0x14 bytes). The epilogue pops them from the
            // same offsets in the same order.
            uint sp_10_14 = ctx.R13;
            uint sp_6_14 = sp_10_14 - 0x00000014;
            Mem.Write32(sp_6_14, ctx.R4);
            Mem.Write32(sp_6_14 + 4, ctx.R5);
            Mem.Write32(sp_6_14 + 8, ctx.R6);
            Mem.Write32(sp_6_14 + 12, ctx.R7);
            Mem.Write32(sp_6_14 + 16, ctx.R14);
            // The push's charge is reduced by SequentialSaving for five consecutive words starting
            // at sp_6_14. The epilogue makes the matching adjustment for the pop, with false as
            // its last argument.
            Sched.Cycles -= CPUTiming.SequentialSaving(sp_6_14, 5, true);
            // Together with the next line the frame is 0x14 + 0x17c = 0x190 bytes. Locals: [sp]
            // holds the R1 argument, [sp+4] and [sp+8] hold call results, [sp+0xc] is an out word,
            // and buffers sit at sp+0x10, sp+0x28 and sp+0x108.
            ctx.R13 = sp_10_14 - 0x00000014;
            ctx.R13 = ctx.R13 - 0x0000017c;
            // The R0 and R2 arguments move into R6 and R7. Those registers keep their values
            // across the calls below, and the epilogue restores the caller's copies from the
            // prologue frame.
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R2;
            // [sp] keeps the R1 argument because R1 is reused for nearly every call's second
            // argument. It is read back only as R1 for the first FUN_0203CD20 call in the main
            // body.
            Mem.Write32(ctx.R13, ctx.R1);
            // Adding zero reproduces a flag-setting move: Z reflects R3, and C and V always come
            // out clear.
            uint r3_7 = ctx.R3;
            uint r1_1 = 0x00000000u;
            uint r2_1 = r3_7 + r1_1;
            ctx.Z = r2_1 == 0u;
            ctx.C = r2_1 < r3_7;
            ctx.V = (int)((r3_7 ^ r2_1) & (r1_1 ^ r2_1)) < 0;
            ctx.R5 = r2_1;
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d0);
            // Default result 0xffffffff (-1). R4 keeps this value on every path that leaves before
            // L_0204654a gives R4 a new role, so those paths return -1 through L_020466c8. The
            // ReadWordCycles just above charges the literal load that supplies it.
            ctx.R4 = 0xffffffff;
            // A nonzero R3 argument skips the FUN_0205C7B4(1) call. The same zero-only
            // FUN_0205C7B4(1) call appears again after FUN_0204318C in the loop and before the
            // final confirmation in the main body.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046486, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x2046480, 3, true);
                uint r1_4 = 0x00000001u;
                // N and Z are set as a flag-setting move of 1 would set them, so both come out
                // clear.
                ctx.N = (int)r1_4 < 0;
                ctx.Z = r1_4 == 0u;
                ctx.R0 = r1_4;
                // The second JumpCycles argument marks a Thumb target. At the indirect call it
                // comes from bit 0 of the address, and here the fixed value matches the odd return
                // addresses used throughout.
                Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
                // The return address carries bit 0 set (0x2046486 | 1 = 0x2046487) to mark a Thumb
                // return. The same pattern appears at every call below.
                ctx.R14 = 0x2046487;
                // Records the return point while the callee runs. If the callee starts unwinding,
                // execution continues here only when TryResumeAt accepts this address; otherwise
                // the routine returns and the unwind carries on upward.
                Recomp.PushActiveCall(0x2046486);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046486)) return;
            }
            L_02046486:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046480, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d4);
            // 0x20fcdec is a base, and every halfword write in this routine goes to its +2 field
            // at 0x20fcdee. The field is cleared here, set to 1 at the top of each loop pass, and
            // cleared again after FUN_0204318C.
            ctx.R0 = 0x20fcdec;
            ctx.R1 = 0x00000000u;
            Mem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            uint r5_20 = ctx.R5;
            uint r1_14 = 0x00000000u;
            uint r0_19 = r5_20 - r1_14;
            ctx.N = (int)r0_19 < 0;
            ctx.Z = r0_19 == 0u;
            ctx.C = r5_20 >= r1_14;
            // For a subtraction, V is set when the operands' signs differ and the result's sign
            // differs from the first operand. Against 0 the result equals R5, so V is always clear
            // and C is always set, since any unsigned value is >= 0. Only Z and N carry
            // information, and the same holds at every compare against 0 below.
            ctx.V = (int)((r5_20 ^ r1_14) & (r5_20 ^ r0_19)) < 0;
            // Nonzero R5 skips the opening FUN_0203C160/FUN_0203C2F8 check and enters the loop at
            // L_020464a6 directly.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20464a6, true);
                goto L_020464a6;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x2046480, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d8);
            // Literal constant. ReadWordCycles charges the load of its literal word at 0x20466d8;
            // the constant is passed to FUN_0203C160 unchanged.
            ctx.R0 = 0x93be2f9d;
            Sched.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x2046497;
            Recomp.PushActiveCall(0x2046496);
            // FUN_0203C2F8 is called next with no registers set, so it receives whatever
            // FUN_0203C160 left in R0-R3. Only the R0 it returns is tested.
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046496)) return;
            L_02046496:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046480, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x204649b;
            Recomp.PushActiveCall(0x204649a);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204649a)) return;
            L_0204649a:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046480, 2, true);
            // Compares the result of FUN_0203C2F8 with 2. N is not computed here because only Z
            // decides the branch.
            uint r0_30 = ctx.R0;
            uint r1_24 = 0x00000002u;
            // Example: a result of 2 gives 0, so Z is set and the else branch runs. A result of 1
            // wraps to 0xFFFFFFFF with C clear, and Z stays clear.
            uint r0_31 = r0_30 - r1_24;
            ctx.Z = r0_31 == 0u;
            ctx.C = r0_30 >= r1_24;
            ctx.V = (int)((r0_30 ^ r1_24) & (r0_30 ^ r0_31)) < 0;
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20464a6, true);
            }
            else
            {
                // This run crosses from the 0x2046480 base into 0x20464a0, so its fetch cost is
                // split into two calls.
                Sched.Cycles += CPUTiming.FetchCycles(0x2046480, 1, true) + CPUTiming.FetchCycles(0x20464a0, 3, true);
                // A result of 2 sets the halfword at 0x20fcdee to 1 and jumps to L_020466bc,
                // skipping the loop entirely. R4 is still 0xffffffff, so this path returns -1
                // after FUN_0203C0D8(0x9d65a7af) and FUN_0205C7B4(0).
                Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d4);
                ctx.R0 = 0x20fcdec;
                uint r1_28 = 0x00000001u;
                ctx.N = (int)r1_28 < 0;
                ctx.Z = r1_28 == 0u;
                ctx.R1 = r1_28;
                Mem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Sched.Cycles += CPUTiming.JumpCycles(0x20466bc, true);
                goto L_020466bc;
            }
            // Top of the retry loop. It is entered from the start, from L_020464fe after
            // FUN_0204318C(1, 0, 0), and from L_02046524 when R5 is 1.
            L_020464a6:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464a0, 6, true);
            Recomp.NoteBlock(ctx, 0x20464a6);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x20464a6);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d4);
            ctx.R0 = 0x20fcdec;
            ctx.R1 = 0x00000001u;
            // Each pass first sets the halfword at 0x20fcdee to 1. It stays 1 across FUN_0203C0D8
            // and FUN_0204318C, and L_020464d4 clears it.
            Mem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466dc);
            ctx.R0 = 0x59739a07;
            // R5 == 0 keeps the constant just loaded; any other R5 replaces it with the second
            // literal.
            uint r5_55 = ctx.R5;
            uint r1_38 = 0x00000000u;
            uint r0_44 = r5_55 - r1_38;
            ctx.N = (int)r0_44 < 0;
            ctx.Z = r0_44 == 0u;
            ctx.C = r5_55 >= r1_38;
            ctx.V = (int)((r5_55 ^ r1_38) & (r5_55 ^ r0_44)) < 0;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20464b4, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x20464a0, 1, true);
                Sched.Cycles += CPUTiming.ReadWordCycles(0x20466e0);
                ctx.R0 = 0xfda22e4a;
            }
            L_020464b4:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464a0, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x20464b9;
            Recomp.PushActiveCall(0x20464b8);
            // FUN_0203C0D8 takes the constant chosen above in R0. The same call shape, with other
            // constants, recurs at L_0204652e, in the zero-R5 branch before L_0204654a, before
            // L_0204666c, at L_02046682, after L_020466a8 and at L_020466bc.
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20464b8)) return;
            L_020464b8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464a0, 4, true) + CPUTiming.FetchCycles(0x20464c0, 2, true);
            // Sets up FUN_0204318C(0, sp+0xc, R5). The out word at sp+0xc is zeroed first, so the
            // later read sees 0 unless the callee stores to it.
            ctx.R0 = 0x00000000u;
            ctx.R1 = ctx.R13 + 0xc;
            // Example: with R3 = 1, each pass passes R2 = 1. Take a pass where the result is 0 or
            // more, the out word reads zero and the second FUN_0203C2F8 check yields 2.
            // FUN_0204318C(1, 0, 0) then runs, and 1 - 1 = 0 sends control back to L_020464a6.
            uint r5_62 = ctx.R5;
            uint r6_62 = 0x00000000u;
            uint r2_62 = r5_62 + r6_62;
            ctx.N = (int)r2_62 < 0;
            ctx.Z = r2_62 == 0u;
            ctx.C = r2_62 < r5_62;
            ctx.V = (int)((r5_62 ^ r2_62) & (r6_62 ^ r2_62)) < 0;
            ctx.R2 = r2_62;
            Mem.Write32(ctx.R13 + 12, ctx.R0);
            Sched.Cycles += CPUTiming.JumpCycles(0x204318c, true);
            ctx.R14 = 0x20464c5;
            Recomp.PushActiveCall(0x20464c4);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20464c4)) return;
            L_020464c4:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464c0, 3, true);
            // [sp+8] keeps the result of the latest FUN_0204318C(0, sp+0xc, R5) call. Only this
            // store writes it. The main body passes it as R1 to FUN_020D89EC and FUN_020D8EAC, and
            // by then it is nonnegative, since a negative result leaves through L_02046522.
            Mem.Write32(ctx.R13 + 8, ctx.R0);
            uint r0_66 = ctx.R0;
            uint r1_66 = 0x00000000u;
            uint r2_66 = r0_66 - r1_66;
            ctx.N = (int)r2_66 < 0;
            ctx.V = (int)((r0_66 ^ r1_66) & (r0_66 ^ r2_66)) < 0;
            // N != V is a signed less-than against 0, so any negative result leaves the loop
            // through L_02046522. Z and C are not needed for this test.
            if (ctx.N != ctx.V)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046522, true);
                goto L_02046522;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x20464c0, 2, true);
            uint r5_70 = ctx.R5;
            uint r1_70 = 0x00000000u;
            uint r3_70 = r5_70 - r1_70;
            ctx.Z = r3_70 == 0u;
            ctx.C = r5_70 >= r1_70;
            ctx.V = (int)((r5_70 ^ r1_70) & (r5_70 ^ r3_70)) < 0;
            // A zero R5 calls FUN_0205C7B4(1) again here, after FUN_0204318C returns and before
            // the halfword is cleared.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20464d4, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x20464c0, 3, true);
                uint r0_72 = 0x00000001u;
                ctx.N = (int)r0_72 < 0;
                ctx.Z = r0_72 == 0u;
                ctx.R0 = r0_72;
                Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
                ctx.R14 = 0x20464d5;
                Recomp.PushActiveCall(0x20464d4);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20464d4)) return;
            }
            L_020464d4:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464c0, 6, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d4);
            ctx.R0 = 0x20fcdec;
            ctx.R1 = 0x00000000u;
            Mem.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            // Reads back the out word set by FUN_0204318C. Zero skips the second
            // FUN_0203C160/FUN_0203C2F8 check and goes straight to L_02046500.
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            uint r0_76 = ctx.R0;
            ctx.Z = r0_76 == 0u;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046500, true);
                goto L_02046500;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466e4);
            // Same pairing as at L_020464a6. R5 == 0 keeps 0x13ac4f66, and a nonzero R5 replaces
            // it with 0x2e74aa91 before FUN_0203C160 is called.
            ctx.R0 = 0x13ac4f66;
            uint r5_80 = ctx.R5;
            uint r1_80 = 0x00000000u;
            uint r0_80 = r5_80 - r1_80;
            ctx.N = (int)r0_80 < 0;
            ctx.Z = r0_80 == 0u;
            ctx.C = r5_80 >= r1_80;
            ctx.V = (int)((r5_80 ^ r1_80) & (r5_80 ^ r0_80)) < 0;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20464e8, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 1, true);
                Sched.Cycles += CPUTiming.ReadWordCycles(0x20466e8);
                ctx.R0 = 0x2e74aa91;
            }
            L_020464e8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x20464ed;
            Recomp.PushActiveCall(0x20464ec);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20464ec)) return;
            L_020464ec:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x20464f1;
            Recomp.PushActiveCall(0x20464f0);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20464f0)) return;
            L_020464f0:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 2, true);
            uint r0_63 = ctx.R0;
            uint r1_46 = 0x00000002u;
            uint r0_64 = r0_63 - r1_46;
            ctx.Z = r0_64 == 0u;
            ctx.C = r0_63 >= r1_46;
            ctx.V = (int)((r0_63 ^ r1_46) & (r0_63 ^ r0_64)) < 0;
            // Any result other than 2 moves on. A result of 2 calls FUN_0204318C(1, 0, 0) and
            // restarts the loop at L_020464a6.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046500, true);
                goto L_02046500;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 5, true);
            ctx.R0 = 0x1;
            ctx.R1 = 0x00000000u;
            uint r1_48 = 0x00000000u;
            ctx.N = (int)r1_48 < 0;
            ctx.Z = r1_48 == 0u;
            ctx.R2 = r1_48;
            Sched.Cycles += CPUTiming.JumpCycles(0x204318c, true);
            ctx.R14 = 0x20464ff;
            Recomp.PushActiveCall(0x20464fe);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20464fe)) return;
            L_020464fe:
            Sched.Cycles += CPUTiming.FetchCycles(0x20464e0, 1, true);
            // Unconditional branch back to the loop top. The [sp+8] value from this pass stays
            // until the next FUN_0204318C(0, sp+0xc, R5) call overwrites it.
            Sched.Cycles += CPUTiming.JumpCycles(0x20464a6, true);
            goto L_020464a6;
            // Reached when the out word was zero or the first check did not yield 2. This second
            // FUN_0203C160/FUN_0203C2F8 check decides between the main body and another
            // FUN_0204318C(1, 0, 0) call.
            L_02046500:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466ec);
            ctx.R0 = 0x64ab7ff0;
            uint r5_100 = ctx.R5;
            uint r1_58 = 0x00000000u;
            uint r0_81 = r5_100 - r1_58;
            ctx.N = (int)r0_81 < 0;
            ctx.Z = r0_81 == 0u;
            ctx.C = r5_100 >= r1_58;
            ctx.V = (int)((r5_100 ^ r1_58) & (r5_100 ^ r0_81)) < 0;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046508, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 1, true);
                Sched.Cycles += CPUTiming.ReadWordCycles(0x20466f0);
                ctx.R0 = 0xb77dfb2b;
            }
            L_02046508:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204650d;
            Recomp.PushActiveCall(0x204650c);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204650c)) return;
            L_0204650c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x2046511;
            Recomp.PushActiveCall(0x2046510);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046510)) return;
            L_02046510:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 2, true);
            uint r0_102 = ctx.R0;
            uint r1_63 = 0x00000002u;
            uint r0_103 = r0_102 - r1_63;
            ctx.Z = r0_103 == 0u;
            ctx.C = r0_102 >= r1_63;
            ctx.V = (int)((r0_102 ^ r1_63) & (r0_102 ^ r0_103)) < 0;
            // Any result other than 2 leaves the loop and goes on to L_02046526.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046526, true);
                goto L_02046526;
            }
            // As at L_020464fe, a result of 2 makes the FUN_0204318C(1, 0, 0) call. Unlike there,
            // the loop restarts afterwards only when R5 is exactly 1.
            Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 5, true);
            ctx.R0 = 0x1;
            ctx.R1 = 0x00000000u;
            uint r1_65 = 0x00000000u;
            ctx.N = (int)r1_65 < 0;
            ctx.Z = r1_65 == 0u;
            ctx.R2 = r1_65;
            Sched.Cycles += CPUTiming.JumpCycles(0x204318c, true);
            ctx.R14 = 0x204651f;
            Recomp.PushActiveCall(0x204651e);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204651e)) return;
            L_0204651e:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046500, 1, true) + CPUTiming.FetchCycles(0x2046520, 1, true);
            // R5 itself is not changed; this only tests R5 == 1. With R5 = 1, 1 - 1 = 0 and the
            // loop restarts. With R5 = 0, the result wraps to 0xFFFFFFFF and the code falls
            // through to the exit at L_02046522.
            uint r5_107 = ctx.R5 - 1u;
            ctx.Z = r5_107 == 0u;
            // Example: R5 = 5 gives 4, Z clear, so the code falls through to the exit just like R5
            // = 0.
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046524, true);
                goto L_02046524;
            }
            // Loop exit that skips the main body, so R4 still holds its default here.
            L_02046522:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 1, true);
            // At L_020466a8, a nonzero R5 returns -1 at once. A zero R5 first runs the
            // FUN_0203C0D8 calls with 0x8aa51edc and 0x9d65a7af.
            Sched.Cycles += CPUTiming.JumpCycles(0x20466a8, true);
            goto L_020466a8;
            L_02046524:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 1, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x20464a6, true);
            goto L_020464a6;
            // Start of the main body, reached from the loop only when the second FUN_0203C2F8
            // check did not yield 2. The constant for FUN_0203C0D8 is again chosen by R5.
            L_02046526:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466f4);
            ctx.R0 = 0xfacfea53;
            uint r5_144 = ctx.R5;
            uint r1_70b = 0x00000000u;
            uint r0_148 = r5_144 - r1_70b;
            ctx.N = (int)r0_148 < 0;
            ctx.Z = r0_148 == 0u;
            ctx.C = r5_144 >= r1_70b;
            ctx.V = (int)((r5_144 ^ r1_70b) & (r5_144 ^ r0_148)) < 0;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x204652e, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 1, true);
                Sched.Cycles += CPUTiming.ReadWordCycles(0x20466f8);
                ctx.R0 = 0xc07acbbd;
            }
            L_0204652e:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 2, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x2046533;
            Recomp.PushActiveCall(0x2046532);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046532)) return;
            L_02046532:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 2, true);
            // R6 holds the R0 argument. Zero skips FUN_0203CD20 here and again after FUN_020D89A4,
            // and in that case [sp+4] is neither written nor read.
            uint r6_150 = ctx.R6;
            ctx.Z = r6_150 == 0u;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046540, true);
                goto L_02046540;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 4, true);
            // Calls FUN_0203CD20 with the R0 argument and the R1 argument saved at [sp]. The
            // result kept at [sp+4] is passed back to FUN_0203CD20 as R1 after the setup sequence.
            ctx.R1 = Loads.Word(ctx.R13);
            uint r6_152 = ctx.R6;
            uint r1_152 = 0x00000000u;
            uint r0_152 = r6_152 + r1_152;
            ctx.N = (int)r0_152 < 0;
            ctx.Z = r0_152 == 0u;
            ctx.C = r0_152 < r6_152;
            ctx.V = (int)((r6_152 ^ r0_152) & (r1_152 ^ r0_152)) < 0;
            ctx.R0 = r0_152;
            Sched.Cycles += CPUTiming.JumpCycles(0x203cd20, true);
            ctx.R14 = 0x204653f;
            Recomp.PushActiveCall(0x204653e);
            Funcs.FUN_0203CD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204653e)) return;
            L_0204653e:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046520, 1, true);
            Mem.Write32(ctx.R13 + 4, ctx.R0);
            L_02046540:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046540, 2, true);
            uint r5_156 = ctx.R5;
            uint r1_156 = 0x00000000u;
            uint r0_156 = r5_156 - r1_156;
            ctx.N = (int)r0_156 < 0;
            ctx.Z = r0_156 == 0u;
            ctx.C = r5_156 >= r1_156;
            ctx.V = (int)((r5_156 ^ r1_156) & (r5_156 ^ r0_156)) < 0;
            // Only a zero R5 makes the extra FUN_0203C0D8(0x0ab77e27) call.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x204654a, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x2046540, 3, true);
                Sched.Cycles += CPUTiming.ReadWordCycles(0x20466fc);
                ctx.R0 = 0x0ab77e27;
                Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
                ctx.R14 = 0x204654b;
                Recomp.PushActiveCall(0x204654a);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204654a)) return;
            }
            L_0204654a:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046540, 11, true) + CPUTiming.FetchCycles(0x2046560, 1, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046700);
            ctx.R0 = 0x212180a;
            // R4 now points at the sp+0x108 block and is passed as R2 to FUN_020D89EC. From here
            // on R4 no longer holds the -1 default.
            ctx.R4 = ctx.R13 + 0x108;
            // Bit 0 of the halfword at 0x212180a is set here, before the FUN_020D8xxx calls. It is
            // cleared again with the 0xfffe mask once FUN_020D9170 returns 0, and both updates
            // keep the other bits.
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R1 = 0x00000001u;
            // Stores the low half of the R2 argument at sp+0x108+10 = sp+0x112.
            Mem.Write16(ctx.R4 + 10, (ushort)ctx.R7);
            ctx.R1 = ctx.R1 | ctx.R2;
            Mem.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0xau;
            // sp+0x10 is the buffer shared by FUN_020D896C, FUN_020D89EC, FUN_020D8EAC,
            // FUN_020D9170 and FUN_020D89A4.
            ctx.R0 = ctx.R13 + 0x10;
            // 0xa << 10 = 0x2800 (10240). C takes bit 22 of the unshifted value, the last bit
            // shifted out, which is clear for 0xa.
            uint r1_160 = ctx.R1 << 10;
            ctx.N = (int)r1_160 < 0;
            ctx.Z = r1_160 == 0u;
            ctx.C = (ctx.R1 & 0x400000u) != 0u;
            ctx.R1 = r1_160;
            Sched.Cycles += CPUTiming.JumpCycles(0x20d896c, true);
            ctx.R14 = 0x2046563;
            Recomp.PushActiveCall(0x2046562);
            Funcs.FUN_020D896C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046562)) return;
            L_02046562:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046560, 5, true);
            // Calls FUN_020D89EC with the sp+0x10 buffer, the nonnegative loop result from [sp+8]
            // and the sp+0x108 block.
            ctx.R1 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R13 + 0x10;
            uint r4_159 = ctx.R4;
            uint r3_159 = 0x00000000u;
            uint r2_159 = r4_159 + r3_159;
            ctx.N = (int)r2_159 < 0;
            ctx.Z = r2_159 == 0u;
            ctx.C = r2_159 < r4_159;
            ctx.V = (int)((r4_159 ^ r2_159) & (r3_159 ^ r2_159)) < 0;
            ctx.R2 = r2_159;
            Sched.Cycles += CPUTiming.JumpCycles(0x20d89ec, true);
            ctx.R14 = 0x204656d;
            Recomp.PushActiveCall(0x204656c);
            Funcs.FUN_020D89EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204656c)) return;
            L_0204656c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046560, 4, true);
            // FUN_020D8EAC gets the same buffer and [sp+8] again. Both are reloaded because R0 and
            // R1 are argument registers that the previous call is free to change.
            ctx.R1 = Loads.Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R13 + 0x10;
            Sched.Cycles += CPUTiming.JumpCycles(0x20d8eac, true);
            ctx.R14 = 0x2046575;
            Recomp.PushActiveCall(0x2046574);
            Funcs.FUN_020D8EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046574)) return;
            L_02046574:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046560, 4, true);
            // R7 is zeroed alongside R0, so it no longer holds the R2 argument, whose low half is
            // already stored at sp+0x112. This 0 is the byte written at object offset 0x22 below.
            ctx.R0 = 0x0;
            uint r7_90 = 0x00000000u;
            ctx.N = (int)r7_90 < 0;
            ctx.Z = r7_90 == 0u;
            ctx.R7 = r7_90;
            Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x204657d;
            Recomp.PushActiveCall(0x204657c);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204657c)) return;
            L_0204657c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046560, 2, true) + CPUTiming.FetchCycles(0x2046580, 2, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046704);
            // R4 holds 0x2121cf4. Because R4 survives calls, the object pointer at +0x24 can be
            // reread from it after FUN_0203C118 without reloading the literal.
            ctx.R4 = 0x2121cf4;
            ctx.R0 = Loads.Word(ctx.R4 + 0x24);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c118, true);
            ctx.R14 = 0x2046585;
            Recomp.PushActiveCall(0x2046584);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046584)) return;
            L_02046584:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046580, 7, true);
            // R4 holds 0x2121cf4. The word at +0x24 is reloaded after each call instead of being
            // kept in a register.
            ctx.R0 = Loads.Word(ctx.R4 + 0x24);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046708);
            ctx.R1 = 0x20fec92;
            uint r4_163 = ctx.R0;
            uint r2_166 = 0x22u;
            uint r1_258 = r4_163 + r2_166;
            ctx.N = (int)r1_258 < 0;
            ctx.Z = r1_258 == 0u;
            ctx.C = r1_258 < r4_163;
            ctx.V = (int)((r4_163 ^ r1_258) & (r2_166 ^ r1_258)) < 0;
            ctx.R0 = r1_258;
            // Writes one byte at offset 0x22 of the object pointed to by the word at
            // 0x2121cf4+0x24.
            Mem.Write8(ctx.R0, (byte)ctx.R7);
            // The object pointer is loaded a third time and passed to FUN_0203CFA8.
            ctx.R0 = Loads.Word(ctx.R4 + 0x24);
            Sched.Cycles += CPUTiming.JumpCycles(0x203cfa8, true);
            ctx.R14 = 0x2046593;
            Recomp.PushActiveCall(0x2046592);
            Funcs.FUN_0203CFA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046592)) return;
            L_02046592:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046580, 5, true);
            ctx.R0 = 0x1;
            ctx.R1 = 0x00000000u;
            uint r2_141_670 = 0x00000000u;
            ctx.N = (int)r2_141_670 < 0;
            ctx.Z = r2_141_670 == 0u;
            ctx.R2 = r2_141_670;
            Sched.Cycles += CPUTiming.JumpCycles(0x205c15c, true);
            ctx.R14 = 0x204659d;
            Recomp.PushActiveCall(0x204659c);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204659c)) return;
            L_0204659c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046580, 1, true);
            // The first pass skips FUN_020249A8 and polls FUN_020D9170 at once.
            Sched.Cycles += CPUTiming.JumpCycles(0x20465a2, true);
            goto L_020465a2;
            // Body of the poll loop. FUN_020249A8 runs between polls, and this block start gives
            // each pass an event check.
            L_0204659e:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046580, 1, true) + CPUTiming.FetchCycles(0x20465a0, 1, true);
            Recomp.NoteBlock(ctx, 0x204659e);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x204659e);
            Sched.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
            ctx.R14 = 0x20465a3;
            Recomp.PushActiveCall(0x20465a2);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465a2)) return;
            L_020465a2:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465a0, 3, true);
            // FUN_020D9170 is polled with the sp+0x10 buffer. Any nonzero return goes round
            // L_0204659e again, and 0 ends the loop.
            ctx.R0 = ctx.R13 + 0x10;
            Sched.Cycles += CPUTiming.JumpCycles(0x20d9170, true);
            ctx.R14 = 0x20465a9;
            Recomp.PushActiveCall(0x20465a8);
            Funcs.FUN_020D9170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465a8)) return;
            L_020465a8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465a0, 2, true);
            uint r0_190 = ctx.R0;
            uint r1_190 = 0x00000000u;
            uint r2_190 = r0_190 - r1_190;
            ctx.N = (int)r2_190 < 0;
            ctx.Z = r2_190 == 0u;
            ctx.C = r0_190 >= r1_190;
            ctx.V = (int)((r0_190 ^ r1_190) & (r0_190 ^ r2_190)) < 0;
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x204659e, true);
                goto L_0204659e;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x20465a0, 8, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046700);
            ctx.R1 = 0x212180a;
            Sched.Cycles += CPUTiming.ReadWordCycles(0x204670c);
            ctx.R0 = 0xfffe;
            ctx.R2 = Loads.Halfword(ctx.R1);
            // Clears bit 0 and keeps the rest. Example: 0x0013 & 0xfffe = 0x0012.
            ctx.R0 = ctx.R0 & ctx.R2;
            Mem.Write16(ctx.R1, (ushort)ctx.R0);
            // Word at sp+0x24, that is offset 0x14 inside the sp+0x10 buffer filled by the
            // FUN_020D8xxx calls. Zero takes the normal path at L_020465d8.
            ctx.R0 = Loads.Word(ctx.R13 + 0x24);
            uint r0_423 = ctx.R0;
            uint r1_147 = 0x00000000u;
            uint r2_147 = r0_423 - r1_147;
            ctx.N = (int)r2_147 < 0;
            ctx.Z = r2_147 == 0u;
            ctx.C = r0_423 >= r1_147;
            ctx.V = (int)((r0_423 ^ r1_147) & (r0_423 ^ r2_147)) < 0;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20465d8, true);
                goto L_020465d8;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x20465a0, 2, true) + CPUTiming.FetchCycles(0x20465c0, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046704);
            // A nonzero word at sp+0x24 leads to a call through the object's table with R1 = 0,
            // then FUN_0205CEA8(0, 0x4a), then the endless FUN_020249A8 loop.
            ctx.R0 = 0x2121cf4;
            uint r1_152_603 = 0x00000000u;
            ctx.N = (int)r1_152_603 < 0;
            ctx.Z = r1_152_603 == 0u;
            ctx.R1 = r1_152_603;
            // Chain of loads: the object at 0x2121cf4+0x24, then its field at +0x14 (kept in R0 as
            // the call's first argument), then that object's first word, then the word at +0xc,
            // which becomes the call target.
            ctx.R0 = Loads.Word(ctx.R0 + 0x24);
            ctx.R0 = Loads.Word(ctx.R0 + 0x14);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0xc);
            uint r3_141_603 = ctx.R2;
            ctx.R14 = 0x20465cb;
            // Bit 0 of the target selects Thumb timing for the jump cost.
            Sched.Cycles += CPUTiming.JumpCycles(r3_141_603, (r3_141_603 & 1) != 0);
            ctx.R14 = 0x20465cb;
            // Resolves the guest address to a routine at run time, since the target is only known
            // from memory.
            Recomp.LookupFunc(r3_141_603).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465ca)) return;
            L_020465ca:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465c0, 4, true);
            ctx.R0 = 0x0;
            uint r1_157_603 = 0x0000004au;
            ctx.N = (int)r1_157_603 < 0;
            ctx.Z = r1_157_603 == 0u;
            ctx.R1 = r1_157_603;
            Sched.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x20465d3;
            Recomp.PushActiveCall(0x20465d2);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465d2)) return;
            L_020465d2:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465c0, 2, true);
            // This loop has no exit other than the unwind return inside it. The event check on
            // each pass keeps the scheduler running while it spins.
            Recomp.NoteBlock(ctx, 0x20465d2);
            if (Sched.Cycles >= Sched.NextEvent) Recomp.HandleEvents(ctx, 0x20465d2);
            Sched.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
            ctx.R14 = 0x20465d7;
            Recomp.PushActiveCall(0x20465d6);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465d6)) return;
            L_020465d6:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465c0, 1, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x20465d2, true);
            goto L_020465d2;
            // Normal path after the poll loop: FUN_02025118 on the object at 0x2121cf4+0x24, then
            // FUN_02024700(4, 2, 0).
            L_020465d8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465c0, 4, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046704);
            ctx.R0 = 0x2121cf4;
            ctx.R0 = Loads.Word(ctx.R0 + 0x24);
            Sched.Cycles += CPUTiming.JumpCycles(0x2025118, true);
            ctx.R14 = 0x20465e1;
            Recomp.PushActiveCall(0x20465e0);
            Funcs.FUN_02025118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465e0)) return;
            L_020465e0:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465e0, 6, true);
            ctx.R0 = 0x4u;
            ctx.R1 = 0x2u;
            ctx.R2 = 0x0;
            // R4 = 2 is kept for the byte OR at 0x21324d4 further down. FUN_02024730 is later
            // called with the same 4 and 2.
            uint r4_208 = 0x2u;
            ctx.N = (int)r4_208 < 0;
            ctx.Z = r4_208 == 0u;
            ctx.R4 = r4_208;
            Sched.Cycles += CPUTiming.JumpCycles(0x2024700, true);
            ctx.R14 = 0x20465ed;
            Recomp.PushActiveCall(0x20465ec);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465ec)) return;
            L_020465ec:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465e0, 5, true);
            // Buffer at sp+0x28, 0xe0 bytes long: 0x28 + 0xe0 = 0x108, so it ends exactly where
            // the sp+0x108 block starts.
            ctx.R7 = ctx.R13 + 0x28;
            uint r1_172 = ctx.R7;
            uint r2_172 = 0x00000000u;
            uint r3_101 = r1_172 + r2_172;
            ctx.C = r3_101 < r1_172;
            ctx.V = (int)((r1_172 ^ r3_101) & (r2_172 ^ r3_101)) < 0;
            ctx.R0 = r3_101;
            // FUN_02019D10(sp+0x28, 0xe0) covers the whole sp+0x28 buffer. FUN_02079798(0,
            // sp+0x28) and FUN_020B3CA8(sp+0x28) then take the same pointer from R7.
            uint r1_177 = 0xe0u;
            ctx.N = (int)r1_177 < 0;
            ctx.Z = r1_177 == 0u;
            ctx.R1 = r1_177;
            Sched.Cycles += CPUTiming.JumpCycles(0x2019d10, true);
            ctx.R14 = 0x20465f7;
            Recomp.PushActiveCall(0x20465f6);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465f6)) return;
            L_020465f6:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465e0, 4, true);
            ctx.R0 = 0x0;
            uint r1_188 = ctx.R7;
            uint r2_193 = 0x00000000u;
            uint r3_111 = r1_188 + r2_193;
            ctx.N = (int)r3_111 < 0;
            ctx.Z = r3_111 == 0u;
            ctx.C = r3_111 < r1_188;
            ctx.V = (int)((r1_188 ^ r3_111) & (r2_193 ^ r3_111)) < 0;
            ctx.R1 = r3_111;
            Sched.Cycles += CPUTiming.JumpCycles(0x2079798, true);
            ctx.R14 = 0x20465ff;
            Recomp.PushActiveCall(0x20465fe);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20465fe)) return;
            L_020465fe:
            Sched.Cycles += CPUTiming.FetchCycles(0x20465e0, 1, true) + CPUTiming.FetchCycles(0x2046600, 2, true);
            uint r1_192 = ctx.R7;
            uint r2_198 = 0x00000000u;
            uint r3_114 = r1_192 + r2_198;
            ctx.N = (int)r3_114 < 0;
            ctx.Z = r3_114 == 0u;
            ctx.C = r3_114 < r1_192;
            ctx.V = (int)((r1_192 ^ r3_114) & (r2_198 ^ r3_114)) < 0;
            ctx.R0 = r3_114;
            Sched.Cycles += CPUTiming.JumpCycles(0x20b3ca8, true);
            ctx.R14 = 0x2046605;
            Recomp.PushActiveCall(0x2046604);
            Funcs.FUN_020B3CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046604)) return;
            L_02046604:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046600, 9, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046710);
            // R7 is reused for the address 0x219e1ec, since the sp+0x28 pointer is not needed
            // after FUN_020B3CA8.
            ctx.R7 = 0x219e1ec;
            ctx.R1 = 0x21;
            ctx.R2 = Loads.Word(ctx.R7);
            // 0x21 << 4 = 0x210 (528). R1 becomes the word at 0x219e1ec plus 0x210.
            ctx.R1 = ctx.R1 << 4;
            uint r5_149_528 = ctx.R2;
            uint r6_149_528 = ctx.R1;
            uint r1_242_528 = r5_149_528 + r6_149_528;
            ctx.C = r1_242_528 < r5_149_528;
            ctx.V = (int)((r5_149_528 ^ r1_242_528) & (r6_149_528 ^ r1_242_528)) < 0;
            ctx.R1 = r1_242_528;
            uint r0_511_528 = 0x3u;
            ctx.N = (int)r0_511_528 < 0;
            ctx.Z = r0_511_528 == 0u;
            ctx.R0 = r0_511_528;
            // Calls FUN_020430C8(3, word at 0x219e1ec + 0x210, sp+0x108). Example: a stored word
            // of 0x02200000 gives R1 = 0x02200210.
            ctx.R2 = ctx.R13 + 0x108;
            Sched.Cycles += CPUTiming.JumpCycles(0x20430c8, true);
            ctx.R14 = 0x2046617;
            Recomp.PushActiveCall(0x2046616);
            Funcs.FUN_020430C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046616)) return;
            L_02046616:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046600, 5, true) + CPUTiming.FetchCycles(0x2046620, 2, true);
            // Computes the same word + 0x210 address again from 0x219e1ec rather than keeping it,
            // then calls FUN_0206A638 with it and 1.
            ctx.R0 = 0x21;
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 << 4;
            uint r4_152 = ctx.R1;
            uint r2_218 = ctx.R0;
            uint r1_224 = r4_152 + r2_218;
            ctx.C = r1_224 < r4_152;
            ctx.V = (int)((r4_152 ^ r1_224) & (r2_218 ^ r1_224)) < 0;
            ctx.R0 = r1_224;
            uint r6_101 = 0x1u;
            ctx.N = (int)r6_101 < 0;
            ctx.Z = r6_101 == 0u;
            ctx.R1 = r6_101;
            Sched.Cycles += CPUTiming.JumpCycles(0x206a638, true);
            ctx.R14 = 0x2046625;
            Recomp.PushActiveCall(0x2046624);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046624)) return;
            L_02046624:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046620, 7, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046714);
            // ORs R4 (2) into the byte at 0x21324d0+4 = 0x21324d4. Example: 0x01 becomes 0x03. The
            // same 0x21324d0 base gets a word write at +0x3c on the L_02046690 path.
            ctx.R0 = 0x21324d0;
            ctx.R1 = Mem.Read8(ctx.R0 + 4);
            ctx.R1 = ctx.R1 | ctx.R4;
            Mem.Write8(ctx.R0 + 4, (byte)ctx.R1);
            uint r0_531 = 0x0u;
            ctx.N = (int)r0_531 < 0;
            ctx.Z = r0_531 == 0u;
            ctx.R0 = r0_531;
            Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x2046633;
            Recomp.PushActiveCall(0x2046632);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046632)) return;
            L_02046632:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046620, 4, true);
            ctx.R0 = 0x4u;
            uint r1_241 = 0x2u;
            ctx.N = (int)r1_241 < 0;
            ctx.Z = r1_241 == 0u;
            ctx.R1 = r1_241;
            Sched.Cycles += CPUTiming.JumpCycles(0x2024730, true);
            ctx.R14 = 0x204663b;
            Recomp.PushActiveCall(0x204663a);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204663a)) return;
            L_0204663a:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046620, 3, true);
            // FUN_020D89A4 gets the sp+0x10 buffer after every other use of it in this routine.
            ctx.R0 = ctx.R13 + 0x10;
            Sched.Cycles += CPUTiming.JumpCycles(0x20d89a4, true);
            ctx.R14 = 0x2046641;
            Recomp.PushActiveCall(0x2046640);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046640)) return;
            L_02046640:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046640, 2, true);
            uint r6_113_556 = ctx.R6;
            ctx.Z = r6_113_556 == 0u;
            if (ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x204664c, true);
            }
            else
            {
                Sched.Cycles += CPUTiming.FetchCycles(0x2046640, 4, true);
                // Second FUN_0203CD20 call, again with the R0 argument, and with the [sp+4] value
                // the first call returned as R1.
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                uint r0_545_556 = ctx.R6;
                uint r1_255_556 = 0x00000000u;
                uint r2_237_556 = r0_545_556 + r1_255_556;
                ctx.N = (int)r2_237_556 < 0;
                ctx.Z = r2_237_556 == 0u;
                ctx.C = r2_237_556 < r0_545_556;
                ctx.V = (int)((r0_545_556 ^ r2_237_556) & (r1_255_556 ^ r2_237_556)) < 0;
                ctx.R0 = r2_237_556;
                Sched.Cycles += CPUTiming.JumpCycles(0x203cd20, true);
                ctx.R14 = 0x204664d;
                Recomp.PushActiveCall(0x204664c);
                Funcs.FUN_0203CD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204664c)) return;
            }
            L_0204664c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046640, 2, true);
            // R5 still holds the R3 argument here. Nonzero skips the extra confirmation and
            // returns 0 by way of L_02046690.
            uint r5_118_556 = ctx.R5;
            uint r1_258_556 = 0x00000000u;
            uint r3_134_556 = r5_118_556 - r1_258_556;
            ctx.Z = r3_134_556 == 0u;
            ctx.C = r5_118_556 >= r1_258_556;
            ctx.V = (int)((r5_118_556 ^ r1_258_556) & (r5_118_556 ^ r3_134_556)) < 0;
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046690, true);
                goto L_02046690;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x2046640, 4, true);
            // R4 = 1 becomes the return value if the next FUN_0203C2F8 check yields 2. Otherwise
            // the path through L_02046682 writes this 1 to 0x20fcdee and returns 0.
            ctx.R0 = 0x1;
            uint r1_262 = 0x1u;
            ctx.N = (int)r1_262 < 0;
            ctx.Z = r1_262 == 0u;
            ctx.R4 = r1_262;
            Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x2046659;
            Recomp.PushActiveCall(0x2046658);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046658)) return;
            L_02046658:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046640, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046718);
            ctx.R0 = 0x0ddaba3e;
            Sched.Cycles += CPUTiming.JumpCycles(0x203c160, true);
            ctx.R14 = 0x204665f;
            Recomp.PushActiveCall(0x204665e);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204665e)) return;
            L_0204665e:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046640, 1, true) + CPUTiming.FetchCycles(0x2046660, 1, true);
            Sched.Cycles += CPUTiming.JumpCycles(0x203c2f8, true);
            ctx.R14 = 0x2046663;
            Recomp.PushActiveCall(0x2046662);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046662)) return;
            L_02046662:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046660, 2, true);
            uint r0_544_636 = ctx.R0;
            uint r1_268_636 = 0x00000002u;
            uint r0_545_636 = r0_544_636 - r1_268_636;
            ctx.N = (int)r0_545_636 < 0;
            ctx.Z = r0_545_636 == 0u;
            ctx.C = r0_544_636 >= r1_268_636;
            ctx.V = (int)((r0_544_636 ^ r1_268_636) & (r0_544_636 ^ r0_545_636)) < 0;
            // Only a result of 2 takes the path that returns 1. Any other value goes to
            // L_02046682.
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x2046682, true);
                goto L_02046682;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x2046660, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x204671c);
            ctx.R0 = 0x7add8aa8;
            Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204666d;
            Recomp.PushActiveCall(0x204666c);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204666c)) return;
            L_0204666c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046660, 5, true);
            // 0x3c = 60 is passed as the first argument, with R1 = 3 and R2 = R4.
            ctx.R0 = 0x3c;
            ctx.R1 = 0x3u;
            uint r4_250 = ctx.R4;
            uint r3_250 = 0x00000000u;
            uint r2_252 = r4_250 + r3_250;
            ctx.N = (int)r2_252 < 0;
            ctx.Z = r2_252 == 0u;
            ctx.C = r2_252 < r4_250;
            ctx.V = (int)((r4_250 ^ r2_252) & (r3_250 ^ r2_252)) < 0;
            ctx.R2 = r2_252;
            Sched.Cycles += CPUTiming.JumpCycles(0x2024700, true);
            ctx.R14 = 0x2046677;
            Recomp.PushActiveCall(0x2046676);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2046676)) return;
            L_02046676:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046660, 5, true) + CPUTiming.FetchCycles(0x2046680, 1, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046720);
            ctx.R1 = 0x219c0a8;
            ctx.R0 = 0x2u;
            // ORs 2 into the word at 0x219c0a8 and keeps its other bits.
            ctx.R2 = Loads.Word(ctx.R1);
            // Example: a stored 0x00000005 becomes 0x00000007, and a value with bit 1 already set
            // is unchanged.
            ctx.R0 = ctx.R0 | ctx.R2;
            Mem.Write32(ctx.R1, ctx.R0);
            // Jumps past FUN_0204318C and the L_020466bc call to L_020466c2. R0 is then taken from
            // R4 = 1 at L_020466c8.
            Sched.Cycles += CPUTiming.JumpCycles(0x20466c2, true);
            goto L_020466c2;
            L_02046682:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046680, 5, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d4);
            ctx.R0 = 0x20fcdec;
            // R4 is 1 on this path, so this sets the halfword at 0x20fcdee to 1.
            Mem.Write16(ctx.R0 + 2, (ushort)ctx.R4);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046724);
            ctx.R0 = 0xea629739;
            Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x204668d;
            Recomp.PushActiveCall(0x204668c);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204668c)) return;
            L_0204668c:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046680, 2, true);
            // R0 = R4 = 1 becomes the first argument of FUN_0204318C at L_02046696. The other path
            // sets R0 = 1 explicitly, so both call FUN_0204318C(1, 0, 0).
            uint r4_212 = ctx.R4;
            uint r1_292 = 0x00000000u;
            uint r0_557 = r4_212 + r1_292;
            ctx.C = r0_557 < r4_212;
            ctx.V = (int)((r4_212 ^ r0_557) & (r1_292 ^ r0_557)) < 0;
            ctx.R0 = r0_557;
            Sched.Cycles += CPUTiming.JumpCycles(0x2046696, true);
            goto L_02046696;
            L_02046690:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046680, 3, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046714);
            ctx.R1 = 0x21324d0;
            ctx.R0 = 0x1u;
            // Sets the word at 0x21324d0+0x3c = 0x213250c to 1. This path is taken when the R3
            // argument is nonzero.
            Mem.Write32(ctx.R1 + 0x3c, ctx.R0);
            L_02046696:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046680, 4, true);
            ctx.R1 = 0x00000000u;
            uint r2_300 = 0x00000000u;
            ctx.N = (int)r2_300 < 0;
            ctx.Z = r2_300 == 0u;
            ctx.R2 = r2_300;
            Sched.Cycles += CPUTiming.JumpCycles(0x204318c, true);
            ctx.R14 = 0x204669f;
            Recomp.PushActiveCall(0x204669e);
            Funcs.FUN_0204318C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204669e)) return;
            L_0204669e:
            Sched.Cycles += CPUTiming.FetchCycles(0x2046680, 1, true) + CPUTiming.FetchCycles(0x20466a0, 2, true);
            // R0 = 0 for FUN_0205C7B4, and the same zero is loaded again as the result right after
            // the call.
            uint r6_122_651 = 0x0u;
            ctx.N = (int)r6_122_651 < 0;
            ctx.Z = r6_122_651 == 0u;
            ctx.R0 = r6_122_651;
            Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x20466a5;
            Recomp.PushActiveCall(0x20466a4);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20466a4)) return;
            L_020466a4:
            Sched.Cycles += CPUTiming.FetchCycles(0x20466a0, 2, true);
            // Both paths through L_02046696 return 0 whatever R4 holds.
            uint r0_569_684 = 0x0u;
            ctx.N = (int)r0_569_684 < 0;
            ctx.Z = r0_569_684 == 0u;
            ctx.R0 = r0_569_684;
            Sched.Cycles += CPUTiming.JumpCycles(0x20466ca, true);
            goto L_020466ca;
            // Early exit from the retry loop. R5 is still the R3 argument; a nonzero value goes
            // straight to the final FUN_0205C7B4(0) and returns R4's 0xffffffff.
            L_020466a8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20466a0, 2, true);
            uint r5_310 = ctx.R5;
            uint r1_310 = 0x00000000u;
            uint r3_310 = r5_310 - r1_310;
            ctx.Z = r3_310 == 0u;
            ctx.C = r5_310 >= r1_310;
            ctx.V = (int)((r5_310 ^ r1_310) & (r5_310 ^ r3_310)) < 0;
            if (!ctx.Z)
            {
                Sched.Cycles += CPUTiming.JumpCycles(0x20466c2, true);
                goto L_020466c2;
            }
            Sched.Cycles += CPUTiming.FetchCycles(0x20466a0, 6, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x20466d4);
            // From here on R5 no longer holds the argument; the epilogue restores the caller's R5
            // from the stack.
            ctx.R5 = 0x20fcdec;
            uint r0_314 = 0x0u;
            ctx.N = (int)r0_314 < 0;
            ctx.Z = r0_314 == 0u;
            ctx.R0 = r0_314;
            // Clears the halfword through R5, and after FUN_0203C0D8(0x8aa51edc) sets it again
            // through R5. The pointer is still valid after the call because R5 is preserved across
            // calls.
            Mem.Write16(ctx.R5 + 2, (ushort)ctx.R0);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x2046728);
            ctx.R0 = 0x8aa51edc;
            Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x20466b9;
            Recomp.PushActiveCall(0x20466b8);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20466b8)) return;
            L_020466b8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20466a0, 2, true);
            uint r0_318 = 0x1u;
            ctx.N = (int)r0_318 < 0;
            ctx.Z = r0_318 == 0u;
            ctx.R0 = r0_318;
            Mem.Write16(ctx.R5 + 2, (ushort)ctx.R0);
            // Shared by the early path from L_0204649a and the fall-through from L_020466b8. Both
            // arrive with R4 = 0xffffffff.
            L_020466bc:
            Sched.Cycles += CPUTiming.FetchCycles(0x20466a0, 2, true) + CPUTiming.FetchCycles(0x20466c0, 1, true);
            Sched.Cycles += CPUTiming.ReadWordCycles(0x204672c);
            ctx.R0 = 0x9d65a7af;
            Sched.Cycles += CPUTiming.JumpCycles(0x203c0d8, true);
            ctx.R14 = 0x20466c3;
            Recomp.PushActiveCall(0x20466c2);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20466c2)) return;
            L_020466c2:
            Sched.Cycles += CPUTiming.FetchCycles(0x20466c0, 3, true);
            // Every path that reaches L_020466ca from the body calls FUN_0205C7B4(0) last, either
            // here or at L_0204669e on the paths that return 0.
            uint r4_219 = 0x0u;
            ctx.N = (int)r4_219 < 0;
            ctx.Z = r4_219 == 0u;
            ctx.R0 = r4_219;
            Sched.Cycles += CPUTiming.JumpCycles(0x205c7b4, true);
            ctx.R14 = 0x20466c9;
            Recomp.PushActiveCall(0x20466c8);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20466c8)) return;
            L_020466c8:
            Sched.Cycles += CPUTiming.FetchCycles(0x20466c0, 1, true);
            // R0 = R4 + 0, so the result is 0xffffffff after the early exits and 1 after
            // L_02046676. N and Z follow the value, for example N is set for 0xffffffff.
            uint r4_216_618 = ctx.R4;
            uint r0_564_618 = 0x00000000u;
            uint r1_274_618 = r4_216_618 + r0_564_618;
            ctx.N = (int)r1_274_618 < 0;
            ctx.Z = r1_274_618 == 0u;
            ctx.C = r1_274_618 < r4_216_618;
            ctx.V = (int)((r4_216_618 ^ r1_274_618) & (r0_564_618 ^ r1_274_618)) < 0;
            ctx.R0 = r1_274_618;
            L_020466ca:
            Sched.Cycles += 1L + CPUTiming.FetchCycles(0x20466c0, 2, true);
            // All returns meet here with R0 already set. The 0x17c local area is released before
            // the five saved words are popped.
            ctx.R13 = ctx.R13 + 0x17c;
            uint r13_21_712 = ctx.R13;
            uint r6_124_712 = r13_21_712;
            // Restores R4-R7 from the offsets written in the prologue, so the caller sees its own
            // R4-R7 even though this body reuses all four.
            ctx.R4 = Mem.Read32(r6_124_712);
            ctx.R5 = Mem.Read32(r6_124_712 + 4);
            ctx.R6 = Mem.Read32(r6_124_712 + 8);
            ctx.R7 = Mem.Read32(r6_124_712 + 12);
            // The saved return address goes into a local, not R14, because it is used as a jump
            // target rather than as a register value.
            uint r5_120_712 = Mem.Read32(r6_124_712 + 16);
            Sched.Cycles -= CPUTiming.SequentialSaving(r6_124_712, 5, false);
            // R13 ends 0x17c + 0x14 = 0x190 above the lowered value, which is sp_10_14 as long as
            // every callee left R13 as it found it.
            ctx.R13 = r13_21_712 + 0x14;
            // The Thumb flag for the return jump comes from bit 0 of the popped address, the same
            // bit that L_020466d0 copies into the CPSR T bit.
            Sched.Cycles += CPUTiming.JumpCycles(r5_120_712, (r5_120_712 & 1) != 0);
            // Normal return: the saved address matches the R14 seen on entry (bit 0 ignored).
            // Anything else means the stack slot now holds another address.
            if ((r5_120_712 & ~1u) == lr_77) goto L_020466d0;
            uint r7_97_727 = r5_120_712 & 0xFFFFFFFEu;
            // A return address that lands on a block start inside this routine continues there
            // directly.
            switch (r7_97_727)
            {
                case 0x2046486: goto L_02046486;
                case 0x20464a6: goto L_020464a6;
                case 0x20464b4: goto L_020464b4;
                case 0x20464d4: goto L_020464d4;
                case 0x20464e8: goto L_020464e8;
                case 0x2046500: goto L_02046500;
                case 0x2046508: goto L_02046508;
                case 0x2046522: goto L_02046522;
                case 0x2046524: goto L_02046524;
                case 0x2046526: goto L_02046526;
                case 0x204652e: goto L_0204652e;
                case 0x2046540: goto L_02046540;
                case 0x204654a: goto L_0204654a;
                case 0x204659e: goto L_0204659e;
                case 0x20465a2: goto L_020465a2;
                case 0x20465ca: goto L_020465ca;
                case 0x20465d2: goto L_020465d2;
                case 0x20465d8: goto L_020465d8;
                case 0x204664c: goto L_0204664c;
                case 0x2046682: goto L_02046682;
                case 0x2046690: goto L_02046690;
                case 0x2046696: goto L_02046696;
                case 0x20466a8: goto L_020466a8;
                case 0x20466bc: goto L_020466bc;
                case 0x20466c2: goto L_020466c2;
                case 0x20466ca: goto L_020466ca;
            }
            // An address inside 0x2046472..0x204672f that is not a listed block start cannot be
            // entered, so it throws. Addresses below the range wrap around, for example 0x2046400
            // - 0x2046472 = 0xFFFFFF8E, so they fail this test and go on to the indirect jump.
            if ((r5_120_712 & ~1u) - 0x2046472 < 0x2be)
            {
                // The error carries this routine's name, the address 0x20466cc and the raw popped
                // value with its bit 0 intact.
                throw Recomp.JumpError("FUN_02046470", 0x20466cc, r5_120_712);
            }
            // R14 is read before the jump so that TailJump gets the value it had at this point.
            uint lr_70_742 = ctx.R14;
            // IndirectJump receives the popped address with bit 0 intact, unlike the masked value
            // used for the comparison with lr_77, the switch and the range test.
            Recomp.IndirectJump(ctx, r5_120_712);
            Recomp.TailJump(ctx, lr_70_742, lr_77);
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped return address and leaves every other
            // CPSR bit as it was.
            L_020466d0:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (r5_120_712 & 1u) << 5, 0xFF);
        }
    }
}
