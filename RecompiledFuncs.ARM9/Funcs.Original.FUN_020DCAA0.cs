/*
 * Runs one emulated Thumb routine on the ARM9 context and charges its cycle costs to
 * Scheduler.Cycles as it goes. On entry it saves R3–R7 and R14 on the emulated stack, keeps the
 * first argument in R6, and follows R0 through the words at +32, +12 and +36 to reach a block held
 * in R4; FUN_020DC3A8 then picks one of two near-identical paths. Each path stores a 16-bit status
 * at block+20, either taken from FUN_020DC980 or chosen from block+4, and passes it to
 * FUN_020DCA30. It then hands the word at R1 to FUN_020DC9FC and writes an even-rounded halfword
 * derived from block+0x584 to R1+4. Every call site is also a resume label, so an unwinding call
 * chain can re-enter mid-routine, and both exits restore the saved registers and return through
 * the popped address.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Reads R0 as the first argument and R1 as a pointer whose word at +0 and halfword at
            /// +4 are used; R2 is not read before being set. On a plain return R3–R7 and R13 hold
            /// their entry values, R0 is 1 and R1 holds the rounded halfword.
            /// </summary>
            public static void FUN_020DCAA0(RecompContext ctx) {
                Recomp.NoteEntry(0x020dcaa0U);
                // ghidra_T_PC is the caller's return address with bit 0 cleared; both exits
                // compare the popped return address with it to decide between a plain return and a
                // dispatch.
                uint ghidra_T_PC = ctx.R14 & 0xfffffffeU;
                // When a resume is pending, each re-enterable site is offered to TakePendingResume
                // in turn, and the first one it accepts is jumped to directly, skipping the
                // prologue. The code after each label uses R4–R6 and the stack frame as they stand
                // in ctx, so these must already hold the values set before that point.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020dcab0U)) goto Resume_020dcab0;
                    if (Recomp.TakePendingResume(0x020dcac4U)) goto Resume_020dcac4;
                    if (Recomp.TakePendingResume(0x020dcac8U)) goto Resume_020dcac8;
                    if (Recomp.TakePendingResume(0x020dcaccU)) goto Resume_020dcacc;
                    if (Recomp.TakePendingResume(0x020dcad2U)) goto Resume_020dcad2;
                    if (Recomp.TakePendingResume(0x020dcae0U)) goto Resume_020dcae0;
                    if (Recomp.TakePendingResume(0x020dcaeaU)) goto Resume_020dcaea;
                    if (Recomp.TakePendingResume(0x020dcaf0U)) goto Resume_020dcaf0;
                    if (Recomp.TakePendingResume(0x020dcb00U)) goto Resume_020dcb00;
                    if (Recomp.TakePendingResume(0x020dcb0aU)) goto Resume_020dcb0a;
                    if (Recomp.TakePendingResume(0x020dcb18U)) goto Resume_020dcb18;
                    if (Recomp.TakePendingResume(0x020dcb26U)) goto Resume_020dcb26;
                    if (Recomp.TakePendingResume(0x020dcb2aU)) goto Resume_020dcb2a;
                    if (Recomp.TakePendingResume(0x020dcb2eU)) goto Resume_020dcb2e;
                    if (Recomp.TakePendingResume(0x020dcb34U)) goto Resume_020dcb34;
                    if (Recomp.TakePendingResume(0x020dcb42U)) goto Resume_020dcb42;
                    if (Recomp.TakePendingResume(0x020dcb58U)) goto Resume_020dcb58;
                    if (Recomp.TakePendingResume(0x020dcb62U)) goto Resume_020dcb62;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcaa0U, 8, true);
                Recomp.NoteBlock(ctx, 0x020dcaa0U);
                // Pending scheduler events are serviced here, at the Resume_020dcac4 join and at
                // the Resume_020dcb26 join.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020dcaa0U);
                uint ghidra_SP = ctx.R13;
                // The six registers are written upward from SP-24, so the saved R14 sits in the
                // highest slot; both epilogues read them back from the same offsets.
                uint ghidra_ret = unchecked(ghidra_SP - 0x00000018U);
                Memory.Write32(unchecked((uint)(ghidra_ret + 0 * 4)), ctx.R3);
                Memory.Write32(unchecked((uint)(ghidra_ret + 1 * 4)), ctx.R4);
                Memory.Write32(unchecked((uint)(ghidra_ret + 2 * 4)), ctx.R5);
                Memory.Write32(unchecked((uint)(ghidra_ret + 3 * 4)), ctx.R6);
                Memory.Write32(unchecked((uint)(ghidra_ret + 4 * 4)), ctx.R7);
                Memory.Write32(unchecked((uint)(ghidra_ret + 5 * 4)), ctx.R14);
                // SequentialSaving for the six-word store block is subtracted from the running
                // total rather than added.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ghidra_ret, 6, true);
                // R13 now points at the saved R3. Every epilogue read is relative to this value,
                // so R13 must be back here before either exit.
                ctx.R13 = unchecked(ghidra_SP - 24U);
                // The first argument is kept in R6 because R0 is overwritten by the pointer chain
                // and by each call's result; R6 is later passed back as R0 to FUN_020DC980 and
                // FUN_020DCA30.
                ctx.R6 = ctx.R0;
                // R0 becomes the word at +32 of the first argument; the word at +12 of that object
                // is what FUN_020DC3A8 receives.
                ctx.R0 = Loads.Word((ctx.R6 + 32));
                {
                    // Copies the second argument into R5 through an add of zero. With b = 0, C and
                    // V always come out false and N/Z only mirror R1, and Z is overwritten before
                    // any test reads it.
                    uint a = ctx.R1, b = 0U, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R5 = c;
                }
                ctx.R0 = Loads.Word((ctx.R0 + 12));
                // R4 is the word at +36 of the object passed to FUN_020DC3A8, and it is the base
                // for every later field access: +4, +8, +12, +20, +0x214, +0x420 and +0x584.
                ctx.R4 = Loads.Word((ctx.R0 + 36));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dc3a8U, true);
                // R14 is set to the return site with bit 0 set, marking a Thumb return, and
                // PushActiveCall records the same site with bit 0 clear for the duration of the
                // call.
                ctx.R14 = 0x020dcab1U;
                Recomp.PushActiveCall(0x020dcab0U);
                FUN_020DC3A8(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this frame returns at once unless
                // TryResumeAt accepts this call site; if it does, execution continues at the label
                // below as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcab0U)) return;
            Resume_020dcab0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcaa0U, 2, true);
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0;
                }
                // A zero result from FUN_020DC3A8 jumps to the second path at Resume_020dcb18; any
                // other value continues with the first path.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcb18U, true);
                    goto Resume_020dcb18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcaa0U, 4, true);
                // When the word at block+12 equals 1, the status is chosen from block+4 and
                // FUN_020DC980 is not called; any other value sends control to Resume_020dcacc to
                // call it.
                ctx.R0 = Loads.Word((ctx.R4 + 12));
                // R7 caches the word at R5 before any of the later calls, and this cached value is
                // what the first path passes to FUN_020DC9FC.
                ctx.R7 = Loads.Word((ctx.R5));
                {
                    uint value = unchecked(ctx.R0 - 1);
                    ctx.Z = value == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcaccU, true);
                    goto Resume_020dcacc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcaa0U, 2, true) + CPUTiming.FetchCycles(0x020dcac0U, 1, true);
                // A nonzero word at block+4 gives status 65535 and a zero word gives 65533; both
                // branches meet at Resume_020dcac4 to store it.
                ctx.R0 = Loads.Word((ctx.R4 + 4));
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcac8U, true);
                    goto Resume_020dcac8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcac0U, 1, true);
                // ReadWordCycles charges the cost of the word read that supplies the constant,
                // while the constant itself is set directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb70U);
                ctx.R0 = 65535;
            Resume_020dcac4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcac0U, 2, true);
                Recomp.NoteBlock(ctx, 0x020dcac4U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020dcac4U);
                // Only the low 16 bits of R0 are stored at block+20.
                Memory.Write16((ctx.R4 + 20), (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcae0U, true);
                goto Resume_020dcae0;
            Resume_020dcac8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcac0U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb74U);
                ctx.R0 = 65533;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcac4U, true);
                goto Resume_020dcac4;
            Resume_020dcacc:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcac0U, 3, true);
                {
                    // FUN_020DC980 receives the first argument (R6) in R0; the add of zero again
                    // leaves C and V false.
                    uint a = ctx.R6, b = 0U, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R0 = c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dc980U, true);
                ctx.R14 = 0x020dcad3U;
                Recomp.PushActiveCall(0x020dcad2U);
                FUN_020DC980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcad2U)) return;
            Resume_020dcad2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcac0U, 5, true);
                // The result is stored as a halfword and read back zero-extended, so the
                // comparison with 65535 matches any result whose low 16 bits are all set; for
                // example, 0xFFFFFFFF truncates to 0xFFFF and compares equal.
                Memory.Write16((ctx.R4 + 20), (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword((ctx.R4 + 20));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb70U);
                ctx.R0 = 65535;
                {
                    uint value = unchecked(ctx.R1 - ctx.R0);
                    ctx.Z = value == 0;
                }
                // On a match the word at block+12 is set to 1, so a later run that still finds 1
                // there takes the block+4 branch instead of calling FUN_020DC980.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcae0U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcac0U, 2, true);
                    ctx.R0 = 1;
                    Memory.Write32((ctx.R4 + 12), ctx.R0);
                }
            Resume_020dcae0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcae0U, 3, true);
                // A nonzero word at block+8 sets R1 to 65534 and skips the halfword load; a zero
                // word takes R1 from the halfword at block+0x214.
                ctx.R0 = Loads.Word((ctx.R4 + 8));
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcaeaU, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcae0U, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb78U);
                    ctx.R1 = 65534;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcaf0U, true);
                    goto Resume_020dcaf0;
                }
            Resume_020dcaea:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcae0U, 3, true);
                // 0x85 << 2 = 0x214 (532), the offset of the halfword read next.
                ctx.R0 = 0x85;
                ctx.R0 <<= 2;
                ctx.R1 = Loads.Halfword((ctx.R4 + ctx.R0));
            Resume_020dcaf0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcae0U, 8, true);
                // Sets up the arguments for FUN_020DCA30: R0 is the first argument, R1 is as
                // chosen above, R2 is block+20, where the status was just stored, and R3 is
                // block+0x420 (0x42 << 4). R1 is left alone, so both routes into Resume_020dcaf0
                // keep their value.
                ctx.R3 = 0x42;
                ctx.R2 = ctx.R4;
                ctx.R3 <<= 4;
                ctx.R0 = ctx.R6;
                ctx.R2 += (20);
                {
                    uint a = ctx.R4, b = ctx.R3, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R3 = c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dca30U, true);
                ctx.R14 = 0x020dcb01U;
                Recomp.PushActiveCall(0x020dcb00U);
                FUN_020DCA30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcb00U)) return;
            Resume_020dcb00:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb00U, 5, true);
                // FUN_020DC9FC gets block+20 in R0 and, through the add of zero, the word cached
                // earlier in R7 as R1.
                ctx.R0 = ctx.R4;
                ctx.R0 += (20);
                {
                    uint a = ctx.R7, b = 0x00000000U, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R1 = c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dc9fcU, true);
                ctx.R14 = 0x020dcb0bU;
                Recomp.PushActiveCall(0x020dcb0aU);
                FUN_020DC9FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcb0aU)) return;
            Resume_020dcb0a:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020dcb00U, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb7cU);
                // Reads the halfword at block+0x584, adds 5, then clears bit 0 with an AND against
                // ~1 (R0 = 1). For example, 10 becomes 15 and then 14, and 11 becomes 16, so the
                // result is the value plus 5 with bit 0 cleared.
                ctx.R0 = 0x584;
                ctx.R1 = Loads.Halfword((ctx.R4 + ctx.R0));
                ctx.R0 = 1;
                {
                    // This add updates only C and V; N and Z are set by the AND that follows.
                    uint a = ctx.R1, b = 0x00000005U, c = unchecked(a + b);
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R1 = c;
                }
                {
                    uint a = ctx.R1, b = unchecked(~(ctx.R0)), c = unchecked(a & b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.R1 = c;
                }
                // Only the low 16 bits reach R5+4: a halfword of 0xFFFE gives 0x10003 & ~1 =
                // 0x10002, which is stored as 0x0002.
                Memory.Write16((ctx.R5 + 4), (ushort)ctx.R1);
                uint ghidra_p = ctx.R13;
                ghidra_SP = ghidra_p;
                // R3–R7 come back from the slots the prologue wrote, while the saved R14 is read
                // into var_l20 because it is the return target rather than a register to restore.
                ctx.R3 = Memory.Read32(ghidra_SP +  0);
                ctx.R4 = Memory.Read32(ghidra_SP +  4);
                ctx.R5 = Memory.Read32(ghidra_SP +  8);
                ctx.R6 = Memory.Read32(ghidra_SP + 12);
                ctx.R7 = Memory.Read32(ghidra_SP + 16);
                uint var_l20 = Memory.Read32(ghidra_SP + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ghidra_SP, 6, false);
                // R13 is back at its value on entry.
                ctx.R13 = unchecked(ghidra_p + 24U);
                Scheduler.Cycles += CPUTiming.JumpCycles(var_l20, (var_l20 & 1U) != 0U);
                uint ghidra_tgt;
                // When the popped address, with bit 0 cleared, equals the caller's return address
                // taken at entry, control falls through to the CPSR update and returns; any other
                // target is routed by the switch.
                if ((var_l20 & 0xfffffffeU) != ghidra_T_PC) {
                    // Targets that are labels in this method are reached by goto, so execution
                    // continues inside this same call with the restored registers.
                    switch (var_l20 & 0xfffffffeU) {
                    case 0x020dcac4U: goto Resume_020dcac4;
                    case 0x020dcac8U: goto Resume_020dcac8;
                    case 0x020dcaccU: goto Resume_020dcacc;
                    case 0x020dcae0U: goto Resume_020dcae0;
                    case 0x020dcaeaU: goto Resume_020dcaea;
                    case 0x020dcaf0U: goto Resume_020dcaf0;
                    case 0x020dcb18U: goto Resume_020dcb18;
                    case 0x020dcb26U: goto Resume_020dcb26;
                    case 0x020dcb2aU: goto Resume_020dcb2a;
                    case 0x020dcb2eU: goto Resume_020dcb2e;
                    case 0x020dcb42U: goto Resume_020dcb42;
                    default:
                        // Any other target inside 0x020dcaa2 up to 0x020dcb80 (0x020dcaa2 + 222)
                        // has no label here and raises JumpError; the unsigned subtraction makes
                        // addresses below the start wrap to large values and fail the test.
                        if ((var_l20 & 0xfffffffeU) - 0x020dcaa2U < 222U) throw Recomp.JumpError("FUN_020DCAA0", 0x020dcb16U, var_l20); // delta=222
                        // Targets outside that span go to IndirectJump, and TailJump is then given
                        // the R14 captured before that jump together with the entry return
                        // address.
                        ghidra_tgt = ctx.R14;
                        Recomp.IndirectJump(ctx, var_l20);
                        Recomp.TailJump(ctx, ghidra_tgt, ghidra_T_PC);
                        break;
                    }
                }
                // The T bit (0x20) of CPSR follows bit 0 of the return address as it stands here.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((var_l20 & 1U) << 5), 0xFF);
                return;
            // The second path is taken when FUN_020DC3A8 returned zero and repeats the status
            // selection at its own sites. Unlike the first path, it does not test block+8 and does
            // not read the word at R5 until after FUN_020DCA30.
            Resume_020dcb18:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb00U, 3, true);
                ctx.R0 = Loads.Word((ctx.R4 + 12));
                {
                    uint value = unchecked(ctx.R0 - 1);
                    ctx.Z = value == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcb2eU, true);
                    goto Resume_020dcb2e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb00U, 1, true) + CPUTiming.FetchCycles(0x020dcb20U, 2, true);
                ctx.R0 = Loads.Word((ctx.R4 + 4));
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcb2aU, true);
                    goto Resume_020dcb2a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb20U, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb70U);
                ctx.R0 = 65535;
            // This join is reached by fallthrough with 65535 or by the jump from Resume_020dcb2a
            // with 65533, and events are serviced before the store.
            Resume_020dcb26:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb20U, 2, true);
                Recomp.NoteBlock(ctx, 0x020dcb26U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020dcb26U);
                Memory.Write16((ctx.R4 + 20), (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcb42U, true);
                goto Resume_020dcb42;
            Resume_020dcb2a:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb20U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb74U);
                ctx.R0 = 65533;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcb26U, true);
                goto Resume_020dcb26;
            Resume_020dcb2e:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb20U, 3, true);
                {
                    uint a = ctx.R6, b = 0U, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R0 = c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dc980U, true);
                ctx.R14 = 0x020dcb35U;
                Recomp.PushActiveCall(0x020dcb34U);
                FUN_020DC980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcb34U)) return;
            Resume_020dcb34:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb20U, 5, true);
                // As on the first path, a result whose low 16 bits are 0xFFFF sets the word at
                // block+12 to 1.
                Memory.Write16((ctx.R4 + 20), (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword((ctx.R4 + 20));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb70U);
                ctx.R0 = 65535;
                {
                    uint value = unchecked(ctx.R1 - ctx.R0);
                    ctx.Z = value == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcb42U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb20U, 1, true) + CPUTiming.FetchCycles(0x020dcb40U, 1, true);
                    ctx.R0 = 1;
                    Memory.Write32((ctx.R4 + 12), ctx.R0);
                }
            // Here R1 always comes from the halfword at block+0x214; the 65534 alternative appears
            // only on the first path.
            Resume_020dcb42:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb40U, 11, true);
                ctx.R1 = 0x85;
                ctx.R1 <<= 2;
                ctx.R3 = 0x42;
                ctx.R2 = ctx.R4;
                ctx.R3 <<= 4;
                ctx.R1 = Loads.Halfword((ctx.R4 + ctx.R1));
                ctx.R0 = ctx.R6;
                ctx.R2 += (20);
                {
                    uint a = ctx.R4, b = ctx.R3, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R3 = c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dca30U, true);
                ctx.R14 = 0x020dcb59U;
                Recomp.PushActiveCall(0x020dcb58U);
                FUN_020DCA30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcb58U)) return;
            Resume_020dcb58:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcb40U, 4, true) + CPUTiming.FetchCycles(0x020dcb60U, 1, true);
                ctx.R0 = ctx.R4;
                // The word at R5 is read only now, after FUN_020DCA30 has run, and is passed as R1
                // with block+0x14 in R0.
                ctx.R1 = Loads.Word((ctx.R5));
                {
                    uint a = ctx.R0, b = 0x00000014U, c = unchecked(a + b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R0 = c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dc9fcU, true);
                ctx.R14 = 0x020dcb63U;
                Recomp.PushActiveCall(0x020dcb62U);
                FUN_020DC9FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcb62U)) return;
            Resume_020dcb62:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020dcb60U, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dcb7cU);
                ctx.R0 = 0x584;
                ctx.R1 = Loads.Halfword((ctx.R4 + ctx.R0));
                ctx.R0 = 1;
                {
                    // This is the same rounding as on the first path, and the result is stored as
                    // a halfword at R5+4.
                    uint a = ctx.R1, b = 0x00000005U, c = unchecked(a + b);
                    ctx.C = c < a;
                    ctx.V = (int)(((a ^ c) & (b ^ c)) & 0x80000000) != 0;
                    ctx.R1 = c;
                }
                {
                    uint a = ctx.R1, b = unchecked(~(ctx.R0)), c = unchecked(a & b);
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0;
                    ctx.R1 = c;
                }
                Memory.Write16((ctx.R5 + 4), (ushort)ctx.R1);
                // The second exit performs the same restore and dispatch with var_l20_2 as the
                // popped return address, but its JumpError reports a different site address.
                uint ghidra_p_2 = ctx.R13;
                ghidra_SP = ghidra_p_2;
                ctx.R3 = Memory.Read32(ghidra_SP +  0);
                ctx.R4 = Memory.Read32(ghidra_SP +  4);
                ctx.R5 = Memory.Read32(ghidra_SP +  8);
                ctx.R6 = Memory.Read32(ghidra_SP + 12);
                ctx.R7 = Memory.Read32(ghidra_SP + 16);
                uint var_l20_2 = Memory.Read32(ghidra_SP + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ghidra_SP, 6, false);
                ctx.R13 = unchecked(ghidra_p_2 + 24U);
                Scheduler.Cycles += CPUTiming.JumpCycles(var_l20_2, (var_l20_2 & 1U) != 0U);
                if ((var_l20_2 & 0xfffffffeU) != ghidra_T_PC) {
                    switch (var_l20_2 & 0xfffffffeU) {
                    case 0x020dcac4U: goto Resume_020dcac4;
                    case 0x020dcac8U: goto Resume_020dcac8;
                    case 0x020dcaccU: goto Resume_020dcacc;
                    case 0x020dcae0U: goto Resume_020dcae0;
                    case 0x020dcaeaU: goto Resume_020dcaea;
                    case 0x020dcaf0U: goto Resume_020dcaf0;
                    case 0x020dcb18U: goto Resume_020dcb18;
                    case 0x020dcb26U: goto Resume_020dcb26;
                    case 0x020dcb2aU: goto Resume_020dcb2a;
                    case 0x020dcb2eU: goto Resume_020dcb2e;
                    case 0x020dcb42U: goto Resume_020dcb42;
                    default:
                        if ((var_l20_2 & 0xfffffffeU) - 0x020dcaa2U < 222U) throw Recomp.JumpError("FUN_020DCAA0", 0x020dcb6eU, var_l20_2); // delta=222
                        ghidra_tgt = ctx.R14;
                        Recomp.IndirectJump(ctx, var_l20_2);
                        Recomp.TailJump(ctx, ghidra_tgt, ghidra_T_PC);
                        break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((var_l20_2 & 1U) << 5), 0xFF);
            }
        }
    }
}
