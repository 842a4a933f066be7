/*
 * Runs a state machine kept in a record at 0x0219E16C, as ARM code run with cycle accounting,
 * event polling and calls that can be resumed. After saving R4–R6 and R14 on the emulated stack,
 * it picks one of two setup paths from the word at 0x02FFFC20, then enters the loop at L6. Each
 * pass works out a state byte at offset 0 of the record, partly from what FUN_02074BB0 returns for
 * the halfword at offset 4. It then jumps through a byte table stored in code to one of several
 * handlers, runs a fixed tail of calls and sets offset 4 to 1 before looping. The method leaves
 * only through the unwinding checks after calls or the exception for an unknown switch target, so
 * the saved registers are never restored here.
 */
#pragma warning disable CA1050
#pragma warning disable CA1707
#pragma warning disable CS8981
#pragma warning disable CS0649
#pragma warning disable IDE0059

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R4 is set once to the record base and read again after many calls, so the loop depends
        /// on it still holding that base after each call returns.
        /// </summary>
        public static void FUN_02069E74(RecompContext ctx) {
    Recomp.NoteEntry(0x02069e74u);
    // With a resume pending, control jumps straight to the label for the recorded address,
    // skipping the prologue and the setup that came before that point.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02069e8au)) goto L0;
        if (Recomp.TakePendingResume(0x02069e90u)) goto L1;
        if (Recomp.TakePendingResume(0x02069e94u)) goto L2;
        if (Recomp.TakePendingResume(0x02069e96u)) goto L3;
        if (Recomp.TakePendingResume(0x02069e9au)) goto L4;
        if (Recomp.TakePendingResume(0x02069ea2u)) goto L5;
        if (Recomp.TakePendingResume(0x02069eacu)) goto L6;
        if (Recomp.TakePendingResume(0x02069ebau)) goto L7;
        if (Recomp.TakePendingResume(0x02069ecau)) goto L8;
        if (Recomp.TakePendingResume(0x02069eccu)) goto L9;
        if (Recomp.TakePendingResume(0x02069ed2u)) goto L10;
        if (Recomp.TakePendingResume(0x02069ee0u)) goto L11;
        if (Recomp.TakePendingResume(0x02069ee4u)) goto L12;
        if (Recomp.TakePendingResume(0x02069efcu)) goto L13;
        if (Recomp.TakePendingResume(0x02069f00u)) goto L14;
        if (Recomp.TakePendingResume(0x02069f04u)) goto L15;
        if (Recomp.TakePendingResume(0x02069f08u)) goto L16;
        if (Recomp.TakePendingResume(0x02069f0cu)) goto L17;
        if (Recomp.TakePendingResume(0x02069f10u)) goto L18;
        if (Recomp.TakePendingResume(0x02069f14u)) goto L19;
        if (Recomp.TakePendingResume(0x02069f16u)) goto L20;
        if (Recomp.TakePendingResume(0x02069f18u)) goto L21;
        if (Recomp.TakePendingResume(0x02069f36u)) goto L22;
        if (Recomp.TakePendingResume(0x02069f3cu)) goto L23;
        if (Recomp.TakePendingResume(0x02069f3eu)) goto L24;
        if (Recomp.TakePendingResume(0x02069f42u)) goto L25;
        if (Recomp.TakePendingResume(0x02069f44u)) goto L26;
        if (Recomp.TakePendingResume(0x02069f48u)) goto L27;
        if (Recomp.TakePendingResume(0x02069f4cu)) goto L28;
        if (Recomp.TakePendingResume(0x02069f5au)) goto L29;
        if (Recomp.TakePendingResume(0x02069f64u)) goto L30;
        if (Recomp.TakePendingResume(0x02069f6au)) goto L31;
        if (Recomp.TakePendingResume(0x02069f72u)) goto L32;
        if (Recomp.TakePendingResume(0x02069f74u)) goto L33;
        if (Recomp.TakePendingResume(0x02069f78u)) goto L34;
        if (Recomp.TakePendingResume(0x02069f7au)) goto L35;
        if (Recomp.TakePendingResume(0x02069f7eu)) goto L36;
        if (Recomp.TakePendingResume(0x02069f88u)) goto L37;
        if (Recomp.TakePendingResume(0x02069f98u)) goto L38;
        if (Recomp.TakePendingResume(0x02069fa2u)) goto L39;
        if (Recomp.TakePendingResume(0x02069faau)) goto L40;
    }
    // Fetch cost is charged per block before it runs, while taken branches add JumpCycles instead,
    // so each arm of a condition charges only its own path.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e60u, 6, true);
    Recomp.NoteBlock(ctx, 0x02069e74u);
    // Events are serviced where NoteBlock marks a block start: here and at L1, L6 and L9. This
    // lets the scheduler run during the long loop.
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x02069e74u);
    }
    uint r13;
    r13 = ctx.R13;
    // Stores R4, R5, R6 and R14 upward from 16 bytes below the stack pointer, as a full-descending
    // push does. R13 is lowered only after all four writes.
    uint _sp = r13 - 16u;
    Memory.Write32(_sp + 0u, ctx.R4);
    Memory.Write32(_sp + 4u, ctx.R5);
    Memory.Write32(_sp + 8u, ctx.R6);
    Memory.Write32(_sp + 12u, ctx.R14);
    // The four stores form one sequential burst, so the burst saving is taken off the charged
    // cycles.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, true);
    ctx.R13 = r13 - 16u;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069fb0u);
    // Literal-pool loads: read cycles are charged for the pool word addresses, while the constants
    // are placed in the registers directly.
    ctx.R0 = 0x02fffc20u;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069fb4u);
    ctx.R4 = 0x0219e16cu;
    // A nonzero word sends control to L4 and its two setup calls. Zero takes the path that passes
    // bit 0 of the record flags to FUN_02074EA0.
    ctx.R0 = Loads.Word(ctx.R0);
    {
        uint _a = ctx.R0, _b = 0; uint _r = _a - _b;
        ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0u;
    }
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069e9au, true);
        goto L4;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 4, true);
    ctx.R0 = Loads.Halfword(ctx.R4 + 6u);
    ctx.R1 = 1u;
    {
        // Bit 0 of the halfword at offset 6 sets R1: when the bit is clear, R1 keeps the mask
        // value 1; when it is set, R1 becomes 0. L0 then inverts this, so R0 ends equal to the bit
        // itself. With the bit set, R1 is 0, control jumps to L3 and R0 is 1.
        uint _r = ctx.R0 & ctx.R1;
        ctx.Z = _r == 0u;
    }
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069e8au, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 1, true);
        ctx.R1 = 0u;
    }
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 2, true);
    {
        uint _a = ctx.R1, _b = 0; uint _r = _a - _b;
        ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0u;
    }
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069e96u, true);
        goto L3;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 1, true);
    // Flag writes like these copy what a flag-setting move does, leaving N and Z as the CPU would.
    ctx.N = ((int)0u) < 0;
    ctx.Z = 0u == 0u;
    ctx.R0 = 0u;
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 2, true);
    Recomp.NoteBlock(ctx, 0x02069e90u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x02069e90u);
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074ea0u, true);
    // The return address has its low bit set, as ARM interworking uses for a return to Thumb code.
    // The resume address passed alongside is the even form.
    ctx.R14 = 0x02069e95u;
    Recomp.PushActiveCall(0x02069e94u);
    Funcs.FUN_02074EA0(ctx);
    Recomp.PopActiveCall();
    // After each call, an unwind that cannot resume at this call's return address ends the method.
    // Otherwise execution falls into the next label, which is also that call's resume entry.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069e94u)) {
        return;
    }
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069eacu, true);
    goto L6;
// Bit-set case: R0 becomes 1 and joins the FUN_02074EA0 call at L1.
L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 2, true);
    ctx.N = ((int)1u) < 0;
    ctx.Z = 1u == 0u;
    ctx.R0 = 1u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069e90u, true);
    goto L1;
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069e80u, 3, true) + CPUTiming.FetchCycles(0x02069ea0u, 1, true);
    // Setup for the nonzero case: FUN_02024758 gets 0x1E and 3, then FUN_02024700 gets 1, 3 and 0
    // before control reaches the loop at L6.
    ctx.R0 = 0x1eu;
    ctx.N = ((int)3u) < 0;
    ctx.Z = 3u == 0u;
    ctx.R1 = 3u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758u, true);
    ctx.R14 = 0x02069ea3u;
    Recomp.PushActiveCall(0x02069ea2u);
    Funcs.FUN_02024758(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069ea2u)) {
        return;
    }
L5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ea0u, 5, true);
    ctx.R0 = 1u;
    ctx.R1 = 3u;
    ctx.N = ((int)0u) < 0;
    ctx.Z = 0u == 0u;
    ctx.R2 = 0u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
    ctx.R14 = 0x02069eadu;
    Recomp.PushActiveCall(0x02069eacu);
    Funcs.FUN_02024700(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069eacu)) {
        return;
    }
// Loop head, reached from both setup paths and from L40 after each pass. It first clears the state
// byte at offset 0.
L6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ea0u, 6, true);
    Recomp.NoteBlock(ctx, 0x02069eacu);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x02069eacu);
    }
    ctx.R2 = 0u;
    Memory.Write8(ctx.R4 + 0u, (byte)ctx.R2);
    // Bit 0 of the flags at offset 6 picks the branch: when the bit is clear, R2 stays 0, so the
    // code below sets the state byte to 1 and sets the bit.
    ctx.R1 = Loads.Halfword(ctx.R4 + 6u);
    ctx.R0 = 1u;
    {
        uint _r = ctx.R1 & ctx.R0;
        ctx.Z = _r == 0u;
    }
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069ebau, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ea0u, 1, true);
        ctx.R2 = ctx.R0;
    }
L7:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ea0u, 2, true);
    {
        uint _a = ctx.R2, _b = 0; uint _r = _a - _b;
        ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0u;
    }
    // A nonzero R2 means bit 0 was set, so this pass queries FUN_02074BB0 instead.
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069ecau, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ea0u, 1, true) + CPUTiming.FetchCycles(0x02069ec0u, 5, true);
        ctx.R1 = 1u;
        Memory.Write8(ctx.R4 + 0u, (byte)ctx.R1);
        ctx.R0 = Loads.Halfword(ctx.R4 + 6u);
        ctx.R0 = ctx.R0 | ctx.R1;
        // With bit 0 now set, the next pass through L6 takes L8.
        Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f18u, true);
        goto L21;
    }
// R5 holds the value L14 writes back to offset 4 before it retries the query at L9.
L8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ec0u, 1, true);
    ctx.N = ((int)1u) < 0;
    ctx.Z = 1u == 0u;
    ctx.R5 = 1u;
L9:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ec0u, 3, true);
    Recomp.NoteBlock(ctx, 0x02069eccu);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x02069eccu);
    }
    // The halfword at offset 4 goes to FUN_02074BB0, and its result in R0 picks the state. A
    // result of 0 goes to L11, 1 gives state 4 and 2 gives state 5. Any other value jumps to L21
    // and leaves the byte at the 0 written at L6.
    ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074bb0u, true);
    ctx.R14 = 0x02069ed3u;
    Recomp.PushActiveCall(0x02069ed2u);
    Funcs.FUN_02074BB0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069ed2u)) {
        return;
    }
L10:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ec0u, 2, true);
    {
        uint _a = ctx.R0, _b = 0; uint _r = _a - _b;
        ctx.N = ((int)_r) < 0; ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0u;
    }
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069ee0u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ec0u, 2, true);
        {
            // These compares against a constant set only Z, since only equality is tested.
            uint _a = ctx.R0 - 1u; ctx.Z = _a == 0u;
        }
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f10u, true);
            goto L18;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ec0u, 2, true);
        {
            uint _a = ctx.R0 - 2u; ctx.Z = _a == 0u;
        }
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f14u, true);
            goto L19;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ec0u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f18u, true);
        goto L21;
    }
// For a result of 0, the value FUN_020D961C returns picks the state through a five-target jump
// table.
L11:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ee0u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d961cu, true);
    ctx.R14 = 0x02069ee5u;
    Recomp.PushActiveCall(0x02069ee4u);
    Funcs.FUN_020D961C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069ee4u)) {
        return;
    }
L12:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ee0u, 3, true);
    // Adding 2 and testing for unsigned higher than 4 accepts only R0 from −2 to 2 as a 32-bit
    // signed value. For example, 3 becomes 5 and goes to L13, which gives state 0, while
    // 0xFFFFFFFE becomes 0 and uses the table.
    ctx.R0 = ((ctx.R0 + 2u));
    {
        uint _a = ctx.R0, _b = 4u; uint _r = _a - _b;
        ctx.Z = _r == 0u; ctx.C = _a >= _b;
    }
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069efcu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ee0u, 6, true);
        {
            uint _a = ctx.R0, _b = 0u; uint _r = _a + _b;
            ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
            ctx.R0 = _r;
        }
        // The table byte is read from 0x02069EF6 plus the index. The shift pair sign-extends the
        // low 16 bits, which leaves a byte value of 0 to 255 unchanged.
        ctx.R0 = ctx.R0 + 0x02069ef0u;
        ctx.R0 = Memory.Read8(ctx.R0 + 6u);
        ctx.R0 = ctx.R0 << 16;
        {
            uint _s = (uint)(((int)ctx.R0) >> 16);
            ctx.N = ((int)_s) < 0;
            ctx.Z = _s == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _s;
        }
        // The target is 0x02069EF8 plus the byte, with bit 0 masked off: offset 4 lands on L13, 8
        // on L14, 12 on L15, 16 on L16 and 20 on L17.
        uint eh00 = 0x02069ef8u + ctx.R0;
        Scheduler.Cycles += CPUTiming.JumpCycles(eh00, true);
        switch (eh00 & ~1u) {
        case 0x02069efcu: goto L13;
        case 0x02069f00u: goto L14;
        case 0x02069f04u: goto L15;
        case 0x02069f08u: goto L16;
        case 0x02069f0cu: goto L17;
        }
        // Any other computed target has no label here and raises the switch error.
        throw Recomp.SwitchError("FUN_02069E74", 0x02069ef4u, eh00);
    }
// L13, L15, L16 and L17 load states 0, 1, 2 and 3 and store them through L20.
L13:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ee0u, 2, true);
    ctx.R0 = 0u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f16u, true);
    goto L20;
L14:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 2, true);
    // Writes R5, which is 1, to offset 4 and repeats the FUN_02074BB0 query with that value.
    Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R5);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069eccu, true);
    goto L9;
L15:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 2, true);
    ctx.R0 = 1u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f16u, true);
    goto L20;
L16:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 2, true);
    ctx.R0 = 2u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f16u, true);
    goto L20;
L17:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 2, true);
    ctx.R0 = 3u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f16u, true);
    goto L20;
L18:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 2, true);
    ctx.R0 = 4u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f16u, true);
    goto L20;
L19:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 1, true);
    ctx.R0 = 5u;
// Shared store of the chosen state byte, reached from L13 to L19.
L20:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 1, true);
    Memory.Write8(ctx.R4 + 0u, (byte)ctx.R0);
// Each pass reaches this point. It clears the word at 0x02121828, sets R6 to 0 for the handler
// calls, and reads the state byte back from memory.
L21:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f00u, 4, true) + CPUTiming.FetchCycles(0x02069f20u, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069fb8u);
    ctx.R0 = 0x02121828u;
    ctx.R6 = 0u;
    Memory.Write32(ctx.R0 + 0u, ctx.R6);
    ctx.R0 = Memory.Read8(ctx.R4 + 0u);
    {
        uint _a = ctx.R0, _b = 5u; uint _r = _a - _b;
        ctx.Z = _r == 0u; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0u;
    }
    // A state above 5 (unsigned) skips the handlers and goes straight to L36. States 0 to 5 index
    // the second table.
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f7eu, true);
        goto L36;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f20u, 6, true);
    {
        uint _a = ctx.R0, _b = 0u; uint _r = _a + _b;
        ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R0 = _r;
    }
    // Same table scheme as the first: the byte is read at 0x02069F30 plus the state and added to
    // 0x02069F32. Offsets 4, 12, 18, 66 and 72 reach L22, L24, L26, L33 and L35.
    ctx.R0 = ctx.R0 + 0x02069f2au;
    ctx.R0 = Memory.Read8(ctx.R0 + 6u);
    ctx.R0 = ctx.R0 << 16;
    {
        uint _s = (uint)(((int)ctx.R0) >> 16);
        ctx.N = ((int)_s) < 0;
        ctx.Z = _s == 0u;
        ctx.C = (ctx.R0 & 0x8000u) != 0u;
        ctx.R0 = _s;
    }
    uint eh01 = 0x02069f32u + ctx.R0;
    Scheduler.Cycles += CPUTiming.JumpCycles(eh01, true);
    switch (eh01 & ~1u) {
    case 0x02069f36u: goto L22;
    case 0x02069f3eu: goto L24;
    case 0x02069f44u: goto L26;
    case 0x02069f74u: goto L33;
    case 0x02069f7au: goto L35;
    }
    throw Recomp.SwitchError("FUN_02069E74", 0x02069f2eu, eh01);
L22:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f20u, 3, true);
    {
        // R6 is 0 here, so this add passes 0 to FUN_02069D8C while setting flags as an ARM add
        // would.
        uint _a = ctx.R6, _b = 0u; uint _r = _a + _b;
        ctx.N = ((int)_r) < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R0 = _r;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069d8cu, true);
    ctx.R14 = 0x02069f3du;
    Recomp.PushActiveCall(0x02069f3cu);
    Funcs.FUN_02069D8C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f3cu)) {
        return;
    }
L23:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f20u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f7eu, true);
    goto L36;
L24:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f20u, 1, true) + CPUTiming.FetchCycles(0x02069f40u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02067cd0u, true);
    ctx.R14 = 0x02069f43u;
    Recomp.PushActiveCall(0x02069f42u);
    Funcs.FUN_02067CD0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f42u)) {
        return;
    }
L25:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f40u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f7eu, true);
    goto L36;
L26:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f40u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd5dcu, true);
    ctx.R14 = 0x02069f49u;
    Recomp.PushActiveCall(0x02069f48u);
    Funcs.FUN_020BD5DC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f48u)) {
        return;
    }
L27:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f40u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020786dcu, true);
    ctx.R14 = 0x02069f4du;
    Recomp.PushActiveCall(0x02069f4cu);
    Funcs.FUN_020786DC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f4cu)) {
        return;
    }
// Continues the L26 path after FUN_020BD5DC and FUN_020786DC: FUN_020C9ED4 is called with 0, 812,
// 0 and then with 0, 813, 0.
L28:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f40u, 7, true);
    // 203 × 4 = 812. R5 keeps this value so the second call can pass 813.
    ctx.R5 = ((203u * 4u));
    ctx.R0 = ctx.R6;
    ctx.R1 = ctx.R5;
    {
        uint _a = ctx.R6, _b = 0u; uint _r = _a + _b;
        ctx.N = ((int)_r) < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R2 = _r;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ed4u, true);
    ctx.R14 = 0x02069f5bu;
    Recomp.PushActiveCall(0x02069f5au);
    Funcs.FUN_020C9ED4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f5au)) {
        return;
    }
L29:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f40u, 3, true) + CPUTiming.FetchCycles(0x02069f60u, 2, true);
    ctx.R0 = ctx.R6;
    ctx.R1 = ((ctx.R5 + 1u));
    {
        uint _a = ctx.R6, _b = 0u; uint _r = _a + _b;
        ctx.N = ((int)_r) < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R2 = _r;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ed4u, true);
    ctx.R14 = 0x02069f65u;
    Recomp.PushActiveCall(0x02069f64u);
    Funcs.FUN_020C9ED4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f64u)) {
        return;
    }
// Then FUN_020CCD44 gets 30 and FUN_02067E70 gets 0 and 1 before the common tail.
L30:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 3, true);
    ctx.N = ((int)30u) < 0;
    ctx.Z = 30u == 0u;
    ctx.R0 = 30u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccd44u, true);
    ctx.R14 = 0x02069f6bu;
    Recomp.PushActiveCall(0x02069f6au);
    Funcs.FUN_020CCD44(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f6au)) {
        return;
    }
L31:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 4, true);
    {
        uint _a = ctx.R6, _b = 0u; uint _r = _a + _b;
        ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R0 = _r;
    }
    ctx.N = ((int)1u) < 0;
    ctx.Z = 1u == 0u;
    ctx.R1 = 1u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02067e70u, true);
    ctx.R14 = 0x02069f73u;
    Recomp.PushActiveCall(0x02069f72u);
    Funcs.FUN_02067E70(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f72u)) {
        return;
    }
L32:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f7eu, true);
    goto L36;
L33:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093194u, true);
    ctx.R14 = 0x02069f79u;
    Recomp.PushActiveCall(0x02069f78u);
    Funcs.FUN_02093194(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f78u)) {
        return;
    }
L34:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069f7eu, true);
    goto L36;
L35:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d9848u, true);
    ctx.R14 = 0x02069f7fu;
    Recomp.PushActiveCall(0x02069f7eu);
    Funcs.FUN_020D9848(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f7eu)) {
        return;
    }
// Common tail for every state: FUN_02024700 with 4, 3 and 0, the same function the setup path
// calls with 1, 3 and 0.
L36:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f60u, 1, true) + CPUTiming.FetchCycles(0x02069f80u, 4, true);
    ctx.R0 = 4u;
    ctx.R1 = 3u;
    ctx.N = ((int)0u) < 0;
    ctx.Z = 0u == 0u;
    ctx.R2 = 0u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
    ctx.R14 = 0x02069f89u;
    Recomp.PushActiveCall(0x02069f88u);
    Funcs.FUN_02024700(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f88u)) {
        return;
    }
L37:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f80u, 8, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069fbcu);
    // R6 = 23 − 39 wraps to 0xFFFFFFF0, which is −16 as a signed value. It goes to FUN_02001890
    // together with 0x04000050 and 23, and later to the second FUN_02001850 call.
    ctx.R5 = 0x04000050u;
    ctx.R6 = 23u;
    ctx.R6 = ctx.R6 - 39u;
    ctx.R0 = ctx.R5;
    ctx.R1 = 23u;
    {
        uint _a = ctx.R6, _b = 0u; uint _r = _a + _b;
        ctx.N = ((int)_r) < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R2 = _r;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001890u, true);
    ctx.R14 = 0x02069f99u;
    Recomp.PushActiveCall(0x02069f98u);
    Funcs.FUN_02001890(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069f98u)) {
        return;
    }
L38:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069f80u, 4, true) + CPUTiming.FetchCycles(0x02069fa0u, 1, true);
    // R5 advances by 28, from 0x04000050 to 0x0400006C, and is passed with R1 set to 0.
    ctx.R5 = (ctx.R5 + (uint)(28u));
    {
        uint _a = ctx.R5, _b = 0u; uint _r = _a + _b;
        ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R0 = _r;
    }
    ctx.N = ((int)0u) < 0;
    ctx.Z = 0u == 0u;
    ctx.R1 = 0u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
    ctx.R14 = 0x02069fa3u;
    Recomp.PushActiveCall(0x02069fa2u);
    Funcs.FUN_02001850(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069fa2u)) {
        return;
    }
L39:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069fa0u, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069fc0u);
    // 0x0400106C is 0x1000 above the previous address and is passed with −16 in R1.
    ctx.R0 = 0x0400106cu;
    {
        uint _a = ctx.R6, _b = 0u; uint _r = _a + _b;
        ctx.N = ((int)_r) < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0u;
        ctx.R1 = _r;
    }
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
    ctx.R14 = 0x02069fabu;
    Recomp.PushActiveCall(0x02069faau);
    Funcs.FUN_02001850(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069faau)) {
        return;
    }
L40:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069fa0u, 3, true);
    ctx.R0 = 1u;
    // Setting offset 4 to 1 means the next FUN_02074BB0 query on the L8 path starts from 1.
    Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069eacu, true);
    // Branches back to L6. Nothing after this point returns normally, so the pushed frame stays on
    // the emulated stack while the loop runs.
    goto L6;
        }

    }

}
