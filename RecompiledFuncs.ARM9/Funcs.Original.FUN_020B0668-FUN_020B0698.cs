/*
 * Runs three Thumb routines of an ARM9 program on an emulated register context. Each routine adds
 * its instruction blocks to Scheduler.Cycles, and lets pending events run once that total reaches
 * Scheduler.NextEvent. Each pushes its saved registers and R14 onto the emulated stack at R13. It
 * then calls other routines, either directly or through a table word read from an object. At the
 * end it pops the return address and compares it with the R14 it was entered with. Recomp's shared
 * resume state lets a routine be re-entered just after any of its calls, and an unwind that does
 * not resolve at the current call site makes the routine return at once. FUN_020B0698 passes
 * FUN_020B0668's address as a callback argument, and both make the same call through offset 0x24
 * of an object's table.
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
            /*
            Function: FUN_020B0668
            Address: 0x020B0668
            Size:    16 bytes
            */
            public static void FUN_020B0668(RecompContext ctx)
            {
                // Takes an object pointer in R0. If it is non-zero, calls the routine stored at
                // offset 0x24 of the table that the object's first word points to. It then returns
                // 1 in R0 on every normal exit.
                Recomp.NoteEntry(0x020B0668);
                // link is the entry R14 with the Thumb bit cleared; the epilogue compares the
                // popped return address with it to tell a plain return to the C# caller from a
                // jump elsewhere.
                uint link = ctx.R14 & 0xFFFFFFFE;
                // A pending resume at 0x020B0674 skips the prologue and the table call and starts
                // directly in the epilogue loop; otherwise the body runs from the top.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020B0674))
                {
                    // Adds this block's fetch cost first; when the running total reaches
                    // Scheduler.NextEvent, pending events run before any register or stack change.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0660, 3, true);
                    Recomp.NoteBlock(ctx, 0x020B0668);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x020B0668);
                    {
                        // Push of R3 and R14: R3 goes to the lower address and R14 just above it.
                        // The sequential-access saving is taken off the cycle count, and R13 is
                        // lowered by 8 only after both stores. The epilogue pops the same two
                        // words in the same order.
                        uint sp = ctx.R13;
                        uint new_sp = sp - 0x08;
                        Memory.Write32(new_sp, ctx.R3);
                        Memory.Write32(new_sp + 0x04, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 2, true);
                        ctx.R13 = sp - 0x08;
                    }
                    {
                        // Compares R0 with zero and sets all four flags, though only Z is used
                        // next. For R0 = 0 the result is 0, Z is set and the call is skipped. Any
                        // non-zero R0 clears Z. C always ends up set, because every unsigned value
                        // is >= 0.
                        uint a = ctx.R0;
                        uint result = a - 0x00000000;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = a >= 0x00000000;
                        ctx.V = (int)((a ^ 0x00000000) & (a ^ result)) < 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0674, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0660, 3, true);
                        // Two dependent loads find the call target: first the object's first word
                        // T, then the word at T + 0x24. For example, an object whose first word is
                        // T calls whatever address is stored at T + 0x24.
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1 + 0x24);
                        uint call_target = ctx.R1;
                        // 0x020B0675 is the return point 0x020B0674 with bit 0 set, so a callee
                        // returning through R14 resumes in Thumb state. R14 is written again after
                        // the jump cost is added, and LookupFunc turns the target address into a
                        // callable method.
                        ctx.R14 = 0x020B0675;
                        Scheduler.Cycles += CPUTiming.JumpCycles(call_target, ((call_target & 1) != 0));
                        ctx.R14 = 0x020B0675;
                        Recomp.LookupFunc(call_target)(ctx);
                        // If the callee began an unwind that does not resolve at 0x020B0674, this
                        // method returns at once without popping, leaving R13 lowered by 8.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0674))
                            return;
                    }
                }
                // The loop body is the code at 0x020B0674: it sets R0 = 1 with N and Z taken from
                // that value, pops R3 and the return word, and returns.
                uint lr;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0660, 2, true);
                    {
                        uint result = 0x00000001;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                    }
                    {
                        // Pops R3 and the return word from the two slots written by the push,
                        // subtracts the saving for the second sequential read and raises R13 by 8.
                        uint sp = ctx.R13;
                        ctx.R3 = Memory.Read32(sp);
                        lr = Memory.Read32(sp + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                        ctx.R13 = sp + 0x08;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                    // A popped address equal to link is a normal return and reaches break. A
                    // popped 0x020B0674 is a return into this routine's own epilogue, so the loop
                    // runs that code again with the next two stack words.
                    if ((lr & 0xFFFFFFFE) != link)
                    {
                        if ((lr & 0xFFFFFFFE) == 0x020B0674)
                            continue;
                        // The unsigned test accepts 0x020B066A through 0x020B0677; for lr below
                        // 0x020B066A the subtraction wraps to a huge ulong and fails. An address
                        // in that range other than 0x020B0674 raises JumpError. An address outside
                        // goes through IndirectJump, and TailJump then receives the R14 read
                        // before that jump together with link.
                        if ((ulong)(lr & 0xFFFFFFFE) - 0x020B066A < (ulong)14)
                            throw Recomp.JumpError("FUN_020B0668", 0x020B0676, lr);
                        else
                        {
                            uint return_addr = ctx.R14;
                            Recomp.IndirectJump(ctx, lr);
                            Recomp.TailJump(ctx, return_addr, link);
                        }
                    }
                    break;
                }
                // Copies bit 0 of the popped return address into CPSR bit 5, so execution continues
                // in Thumb state when the return address has bit 0 set and in ARM state when it is
                // clear.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1) << 5), 0xFF);
            }
            /*
            Function: FUN_020B0678
            Address: 0x020B0678
            Size:    32 bytes
            */
            public static void FUN_020B0678(RecompContext ctx)
            {
                // Keeps the R0 object in R4 and overwrites its first word with 0x0210A844. It then
                // calls FUN_020A6260 with the words at offsets 0x10 and 0x08 as R0 and R1, calls
                // FUN_0205799C with the object, and returns the same object pointer in R0. Resume
                // labels follow both calls.
                Recomp.NoteEntry(0x020B0678);
                uint link = ctx.R14 & 0xFFFFFFFE;
                // A pending resume at 0x020B0688 or 0x020B068E jumps straight past the matching
                // call and skips the prologue. TakePendingResume is only tried while
                // HasPendingResume holds.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B0688))
                        goto L_020B0688;
                    if (Recomp.TakePendingResume(0x020B068E))
                        goto L_020B068E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0660, 4, true) + CPUTiming.FetchCycles(0x020B0680, 4, true);
                Recomp.NoteBlock(ctx, 0x020B0678);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B0678);
                {
                    // Push of R4 and R14, with R4 at the lower address; R13 drops by 8 after both
                    // stores.
                    uint sp = ctx.R13;
                    uint new_sp = sp - 0x08;
                    Memory.Write32(new_sp, ctx.R4);
                    Memory.Write32(new_sp + 0x04, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 2, true);
                    ctx.R13 = sp - 0x08;
                }
                {
                    // R4 = R0 + 0 is a register copy that also sets flags. C and V always come out
                    // clear, because adding zero can neither carry nor overflow, while N and Z
                    // follow R0.
                    uint a = ctx.R0;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R4 = result;
                }
                // 0x0210A844 is read from the literal word at 0x020B0694, so the read cost of that
                // address is charged.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0694);
                ctx.R0 = 0x0210A844;
                // The word at offset 8 is read into R1 before the store replaces the word at
                // offset 0. R0 then takes the word at offset 0x10, giving FUN_020A6260 its two
                // arguments.
                ctx.R1 = Loads.Word(ctx.R4 + 0x08);
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x10);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6260, true);
                // R14 = 0x020B0689 marks the Thumb return point. PushActiveCall and PopActiveCall
                // bracket the direct call with the address of the next step.
                ctx.R14 = 0x020B0689;
                Recomp.PushActiveCall(0x020B0688);
                Funcs.FUN_020A6260(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0688))
                    return;
            L_020B0688:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0680, 3, true);
                {
                    // Passes the object again as R0. This relies on R4 being unchanged by
                    // FUN_020A6260, since R4 is callee-saved under the ARM calling convention.
                    uint a = ctx.R4;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020B068F;
                Recomp.PushActiveCall(0x020B068E);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B068E))
                    return;
            L_020B068E:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0680, 2, true);
                {
                    // R0 = R4 makes the object pointer the return value after FUN_0205799C.
                    uint a = ctx.R4;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                uint lr;
                {
                    // Pops the caller's R4 and the return word, undoing the 8-byte push.
                    uint sp = ctx.R13;
                    ctx.R4 = Memory.Read32(sp);
                    lr = Memory.Read32(sp + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                    ctx.R13 = sp + 0x08;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                if ((lr & 0xFFFFFFFE) != link)
                {
                    // Accepts 0x020B067A through 0x020B0697, the rest of this routine including
                    // its literal word. A return there raises JumpError, since this routine
                    // handles no internal return point. An outside address goes through
                    // IndirectJump and TailJump.
                    if ((ulong)(lr & 0xFFFFFFFE) - 0x020B067A < (ulong)30)
                        throw Recomp.JumpError("FUN_020B0678", 0x020B0690, lr);
                    else
                    {
                        uint return_addr = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, return_addr, link);
                    }
                }
                // Sets the CPSR Thumb bit from bit 0 of the popped address, as at the end of
                // FUN_020B0668.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1) << 5), 0xFF);
            }
            /*
            Function: FUN_020B0698
            Address: 0x020B0698
            Size:    124 bytes
            */
            public static void FUN_020B0698(RecompContext ctx)
            {
                // Keeps the R0 argument in R5 and a local word at [R13]. FUN_020A532C runs, and if
                // it returns 2, FUN_020A5080 gets (R5, 2, address of the local). A negative local
                // leads to FUN_020A5B64 with 0x0210A7E7 and a return. Otherwise FUN_02057980(0x18)
                // runs, then FUN_020B0714 on a non-zero result, and the outcome is kept in R4. A
                // non-negative FUN_020A5288 result leads to FUN_020A5CF0 and a return of 0; a
                // negative one leads to the table call on R4, FUN_020A5B64 with 0x0210A80D, and a
                // return.
                Recomp.NoteEntry(0x020B0698);
                uint link = ctx.R14 & 0xFFFFFFFE;
                // Twelve resume points cover the code after each call and the branch targets; each
                // skips the prologue and continues at its label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B06A0))
                        goto L_020B06A0;
                    if (Recomp.TakePendingResume(0x020B06B2))
                        goto L_020B06B2;
                    if (Recomp.TakePendingResume(0x020B06C0))
                        goto L_020B06C0;
                    if (Recomp.TakePendingResume(0x020B06C2))
                        goto L_020B06C2;
                    if (Recomp.TakePendingResume(0x020B06C8))
                        goto L_020B06C8;
                    if (Recomp.TakePendingResume(0x020B06D2))
                        goto L_020B06D2;
                    if (Recomp.TakePendingResume(0x020B06D4))
                        goto L_020B06D4;
                    if (Recomp.TakePendingResume(0x020B06E0))
                        goto L_020B06E0;
                    if (Recomp.TakePendingResume(0x020B06F0))
                        goto L_020B06F0;
                    if (Recomp.TakePendingResume(0x020B06F8))
                        goto L_020B06F8;
                    if (Recomp.TakePendingResume(0x020B06FA))
                        goto L_020B06FA;
                    if (Recomp.TakePendingResume(0x020B0704))
                        goto L_020B0704;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0680, 4, true);
                Recomp.NoteBlock(ctx, 0x020B0698);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020B0698);
                {
                    // Pushes R2–R6 and R14 as six words in 0x18 bytes, with R14 at offset 0x14.
                    // The slot at [R13] that holds R2 is reused below as the local word, so every
                    // pop returns that local in R2 rather than the entry R2.
                    uint sp = ctx.R13;
                    uint new_sp = sp - 0x18;
                    Memory.Write32(new_sp, ctx.R2);
                    Memory.Write32(new_sp + 0x04, ctx.R3);
                    Memory.Write32(new_sp + 0x08, ctx.R4);
                    Memory.Write32(new_sp + 0x0C, ctx.R5);
                    Memory.Write32(new_sp + 0x10, ctx.R6);
                    Memory.Write32(new_sp + 0x14, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 6, true);
                    ctx.R13 = sp - 0x18;
                }
                {
                    // R5 = R0 carries the argument across all later calls. It is passed again as
                    // R0 to FUN_020A5080, FUN_020A5B64, FUN_020A5288 and FUN_020A5CF0.
                    uint a = ctx.R0;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R5 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x020B06A1;
                Recomp.PushActiveCall(0x020B06A0);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06A0))
                    return;
            L_020B06A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06A0, 4, true);
                // Clears the local word before the optional call that receives its address in R2.
                ctx.R1 = 0x00000000;
                Memory.Write32(ctx.R13, ctx.R1);
                {
                    // Only Z is set, and it holds when FUN_020A532C returned exactly 2. R0 = 2
                    // gives 0 and takes the call; R0 = 3 gives 1 and jumps to 0x020B06B2.
                    uint result = ctx.R0 - 0x00000002;
                    ctx.Z = result == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B06B2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06A0, 5, true);
                    {
                        // The flag updates are split: this copy sets only C and V, and loading R1
                        // = 2 then sets N and Z.
                        uint a = ctx.R5;
                        uint b = 0x00000000;
                        uint result = a + b;
                        ctx.C = result < a;
                        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    {
                        uint result = 0x00000002;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R1 = result;
                    }
                    // R2 = R13 passes the address of the local word as the third argument.
                    ctx.R2 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
                    ctx.R14 = 0x020B06B3;
                    Recomp.PushActiveCall(0x020B06B2);
                    Funcs.FUN_020A5080(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06B2))
                        return;
                }
            L_020B06B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06A0, 3, true);
                // Reads the local back and tests it as signed; V is always clear when subtracting
                // 0, so N == V means the value is >= 0. A local of 0 jumps to 0x020B06C2, while
                // 0xFFFFFFFF sets N and falls through to FUN_020A5B64.
                ctx.R0 = Loads.Word(ctx.R13);
                {
                    uint a = ctx.R0;
                    uint b = 0x00000000;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B06C2, true);
                    goto L_020B06C2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06A0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0708);
                // 0x0210A7E7 comes from the literal word at 0x020B0708, whose read cost is
                // charged; R0 = R5 then sets all flags.
                ctx.R1 = 0x0210A7E7;
                {
                    uint a = ctx.R5;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
                ctx.R14 = 0x020B06C1;
                Recomp.PushActiveCall(0x020B06C0);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06C0))
                    return;
            // After FUN_020A5B64 the routine returns with whatever R0 that callee left. The pop
            // restores R3–R6 and reads lr, and it puts the local word into R2.
            L_020B06C0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B06C0, 1, true);
                uint lr;
                {
                    uint sp = ctx.R13;
                    ctx.R2 = Memory.Read32(sp);
                    ctx.R3 = Memory.Read32(sp + 0x04);
                    ctx.R4 = Memory.Read32(sp + 0x08);
                    ctx.R5 = Memory.Read32(sp + 0x0C);
                    ctx.R6 = Memory.Read32(sp + 0x10);
                    lr = Memory.Read32(sp + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                    ctx.R13 = sp + 0x18;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                // A popped address other than link that names one of this routine's return points
                // (0x020B06B2, 0x020B06C2, 0x020B06D4, 0x020B06F0, 0x020B06FA) continues at that
                // label. The test against 0x020B06C2 only splits these cases into two switches.
                if ((lr & 0xFFFFFFFE) != link)
                {
                    if ((lr & 0xFFFFFFFE) <= 0x020B06C2)
                    {
                        switch ((lr & 0xFFFFFFFE))
                        {
                            case 0x020B06B2:
                                goto L_020B06B2;
                            case 0x020B06C2:
                                goto L_020B06C2;
                        }
                    }
                    else
                    {
                        switch ((lr & 0xFFFFFFFE))
                        {
                            case 0x020B06D4:
                                goto L_020B06D4;
                            case 0x020B06F0:
                                goto L_020B06F0;
                            case 0x020B06FA:
                                goto L_020B06FA;
                        }
                    }
                    // Other addresses from 0x020B069A to 0x020B0713 raise JumpError. For example,
                    // lr = 0x020B0700 gives 0x66 < 122 and throws, while lr = 0x020B0714 gives
                    // exactly 122 and goes to IndirectJump.
                    if ((ulong)(lr & 0xFFFFFFFE) - 0x020B069A < (ulong)122)
                        throw Recomp.JumpError("FUN_020B0698", 0x020B06C0, lr);
                    else
                    {
                        uint return_addr = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, return_addr, link);
                    }
                }
                // Sets the Thumb bit from the popped address, then returns, so the code at the
                // labels below is entered only by goto.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1) << 5), 0xFF);
                return;
            L_020B06C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06C0, 3, true);
                {
                    // Calls FUN_02057980 with R0 = 0x18 and keeps its result in R4. A zero result
                    // skips FUN_020B0714 and reaches 0x020B06D4 with R4 = 0.
                    uint result = 0x00000018;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
                ctx.R14 = 0x020B06C9;
                Recomp.PushActiveCall(0x020B06C8);
                Funcs.FUN_02057980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06C8))
                    return;
            L_020B06C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06C0, 2, true);
                {
                    uint a = ctx.R0;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R4 = result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B06D4, true);
                    goto L_020B06D4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06C0, 3, true);
                // For a non-zero result, FUN_020B0714 gets it in R0 and the local word in R1, and
                // its return value replaces R4 at 0x020B06D2.
                ctx.R1 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0714, true);
                ctx.R14 = 0x020B06D3;
                Recomp.PushActiveCall(0x020B06D2);
                Funcs.FUN_020B0714(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06D2))
                    return;
            L_020B06D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06C0, 1, true);
                ctx.R4 = ctx.R0;
            L_020B06D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06C0, 6, true);
                // Sets up FUN_020A5288 with R0 = R5, R1 = 1, R2 = R4, and sets R6 = 1. R6 survives
                // the call and later becomes R1 for FUN_020A5CF0. The R2 copy sets only C and V,
                // and the R6 load sets N and Z.
                ctx.R0 = ctx.R5;
                ctx.R1 = 0x00000001;
                {
                    uint a = ctx.R4;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R2 = result;
                }
                {
                    uint result = 0x00000001;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R6 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5288, true);
                ctx.R14 = 0x020B06E1;
                Recomp.PushActiveCall(0x020B06E0);
                Funcs.FUN_020A5288(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06E0))
                    return;
            L_020B06E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06E0, 2, true);
                {
                    // Signed test of FUN_020A5288's result: N == V, meaning >= 0, goes to
                    // 0x020B06FA and a negative value falls through. Z and C keep their earlier
                    // values because only N and V are written.
                    uint a = ctx.R0;
                    uint b = 0x00000000;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B06FA, true);
                    goto L_020B06FA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06E0, 2, true);
                {
                    // R4 == 0 skips the table call and goes straight to 0x020B06F0. Otherwise R4
                    // is the object for the same offset-0x24 call that FUN_020B0668 makes on R0.
                    uint result = ctx.R4;
                    ctx.Z = result == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B06F0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06E0, 4, true);
                    {
                        uint a = ctx.R4;
                        uint b = 0x00000000;
                        uint result = a + b;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < a;
                        ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x24);
                    uint call_target = ctx.R1;
                    // R14 = 0x020B06F1 returns to 0x020B06F0 in Thumb state. This call through
                    // LookupFunc has no PushActiveCall bracket, unlike the direct calls.
                    ctx.R14 = 0x020B06F1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(call_target, ((call_target & 1) != 0));
                    ctx.R14 = 0x020B06F1;
                    Recomp.LookupFunc(call_target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06F0))
                        return;
                }
            L_020B06F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06E0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B070C);
                // 0x0210A80D comes from the literal at 0x020B070C. With R0 = R5 this is the second
                // FUN_020A5B64 call, after which the routine returns with the callee's R0.
                ctx.R1 = 0x0210A80D;
                {
                    uint a = ctx.R5;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
                ctx.R14 = 0x020B06F9;
                Recomp.PushActiveCall(0x020B06F8);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B06F8))
                    return;
            L_020B06F8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B06E0, 1, true);
                {
                    // Same pop and return dispatch as after 0x020B06C0; JumpError reports
                    // 0x020B06F8 here.
                    uint sp = ctx.R13;
                    ctx.R2 = Memory.Read32(sp);
                    ctx.R3 = Memory.Read32(sp + 0x04);
                    ctx.R4 = Memory.Read32(sp + 0x08);
                    ctx.R5 = Memory.Read32(sp + 0x0C);
                    ctx.R6 = Memory.Read32(sp + 0x10);
                    lr = Memory.Read32(sp + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                    ctx.R13 = sp + 0x18;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                if ((lr & 0xFFFFFFFE) != link)
                {
                    if ((lr & 0xFFFFFFFE) <= 0x020B06C2)
                    {
                        switch ((lr & 0xFFFFFFFE))
                        {
                            case 0x020B06B2:
                                goto L_020B06B2;
                            case 0x020B06C2:
                                goto L_020B06C2;
                        }
                    }
                    else
                    {
                        switch ((lr & 0xFFFFFFFE))
                        {
                            case 0x020B06D4:
                                goto L_020B06D4;
                            case 0x020B06F0:
                                goto L_020B06F0;
                            case 0x020B06FA:
                                goto L_020B06FA;
                        }
                    }
                    if ((ulong)(lr & 0xFFFFFFFE) - 0x020B069A < (ulong)122)
                        throw Recomp.JumpError("FUN_020B0698", 0x020B06F8, lr);
                    else
                    {
                        uint return_addr = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, return_addr, link);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1) << 5), 0xFF);
                return;
            L_020B06FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B06E0, 3, true) + CPUTiming.FetchCycles(0x020B0700, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0710);
                // R2 = 0x020B0669 is FUN_020B0668's entry address with bit 0 set for Thumb, read
                // from the literal at 0x020B0710. R1 = R6, which is 1 when this code is reached
                // through 0x020B06D4.
                ctx.R2 = 0x020B0669;
                ctx.R0 = ctx.R5;
                {
                    uint a = ctx.R6;
                    uint b = 0x00000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5CF0, true);
                ctx.R14 = 0x020B0705;
                Recomp.PushActiveCall(0x020B0704);
                Funcs.FUN_020A5CF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0704))
                    return;
            L_020B0704:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0700, 2, true);
                {
                    // R0 = 0 is the return value on this path; the pop and dispatch match the
                    // other two exits, and JumpError reports 0x020B0706.
                    uint result = 0x00000000;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                {
                    uint sp = ctx.R13;
                    ctx.R2 = Memory.Read32(sp);
                    ctx.R3 = Memory.Read32(sp + 0x04);
                    ctx.R4 = Memory.Read32(sp + 0x08);
                    ctx.R5 = Memory.Read32(sp + 0x0C);
                    ctx.R6 = Memory.Read32(sp + 0x10);
                    lr = Memory.Read32(sp + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                    ctx.R13 = sp + 0x18;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                if ((lr & 0xFFFFFFFE) != link)
                {
                    if ((lr & 0xFFFFFFFE) <= 0x020B06C2)
                    {
                        switch ((lr & 0xFFFFFFFE))
                        {
                            case 0x020B06B2:
                                goto L_020B06B2;
                            case 0x020B06C2:
                                goto L_020B06C2;
                        }
                    }
                    else
                    {
                        switch ((lr & 0xFFFFFFFE))
                        {
                            case 0x020B06D4:
                                goto L_020B06D4;
                            case 0x020B06F0:
                                goto L_020B06F0;
                            case 0x020B06FA:
                                goto L_020B06FA;
                        }
                    }
                    if ((ulong)(lr & 0xFFFFFFFE) - 0x020B069A < (ulong)122)
                        throw Recomp.JumpError("FUN_020B0698", 0x020B0706, lr);
                    else
                    {
                        uint return_addr = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, return_addr, link);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr & 1) << 5), 0xFF);
            }
        }
    }
}
