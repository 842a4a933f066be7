/*
 * Carries out one ARM9 routine on the shared register context ctx and the emulated Memory, adding
 * each block's fetch, load and branch costs to Scheduler.Cycles as it runs. It saves r4-r7 and the
 * return address, reserves a 100-byte frame, and then works through a chain of calls to other
 * Funcs members. Their results, together with stack tables copied from fixed source addresses,
 * pick the arguments for later calls. State that must outlive a call lives in R4..R7 or in frame
 * slots such as sp+12 and sp+20. Each call is wrapped in PushActiveCall and PopActiveCall and
 * followed by an unwind check, and every call's return address appears in the resume list at
 * entry, so the routine can be left and re-entered at any call site. Every result path ends in the
 * shared epilogue at L44, which restores registers and either returns or dispatches the popped
 * address.
 */
using System;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
namespace RecompiledFuncs
{
    namespace ARM9
    {
        public static partial class Funcs
        {
            public static partial class Original
            {
                /// <summary>
                /// Runs one selection step and returns a code in R0. It returns -1 when
                /// FUN_0203D89C yields -1, when the index from FUN_0205CA40 or the result of
                /// FUN_02045898 is negative, or when FUN_0203C2F8 answers 2 and then 1. If the
                /// first answer is not 2, it returns the R6 value derived from FUN_0203D89C. If the
                /// answers are 2 and then something other than 1, the step restarts at L4. The
                /// argument in R0 is kept at sp+12 and decides which table view is passed and
                /// whether the extra calls run.
                /// </summary>
                public static void FUN_0204BD3C(LibRecomp.RecompContext ctx)
                {
                    // Bit 0 of a return address marks Thumb state. It is cleared so the epilogue
                    // can compare popped addresses against this value.
                    var entry_lr = ctx.R14 & ~1u;
                    // The number is the routine's entry address, the same value NoteBlock and
                    // HandleEvents receive for the first block below.
                    LibRecomp.ARM9.Recomp.NoteEntry(33865020u);
                    // When a suspended call chain is being resumed, control jumps straight to the
                    // label whose address matches the saved resume point. The prologue is skipped
                    // because the frame and registers are already in place from the earlier run.
                    // Each address is either the instruction after a call or the start of a block.
                    if (LibRecomp.ARM9.Recomp.HasPendingResume)
                    {
                        // The addresses are tried in order and the first match jumps. If none
                        // matches, control falls through to the prologue as on a fresh call.
                        // 33865032 is the return point of the first FUN_0203C0D8 call, so it
                        // resumes at L0.
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865032u))
                            goto L0;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865036u))
                            goto L1;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865054u))
                            goto L2;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865058u))
                            goto L3;
                        // 33865068 is the head of the restart loop at L4 and 33865080 the head of
                        // the copy loop at L6, so a resume can re-enter either loop at the start
                        // of a pass.
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865068u))
                            goto L4;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865074u))
                            goto L5;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865080u))
                            goto L6;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865116u))
                            goto L7;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865122u))
                            goto L8;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865132u))
                            goto L9;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865134u))
                            goto L10;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865142u))
                            goto L11;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865152u))
                            goto L12;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865162u))
                            goto L13;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865168u))
                            goto L14;
                        // 33865184 is the return point of the first FUN_02025A28 call at L14 and
                        // leads to L15. 33865198 follows the second call inside the
                        // nonzero-argument branch and lands on L16, which the zero-argument branch
                        // also reaches by jumping.
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865184u))
                            goto L15;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865198u))
                            goto L16;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865204u))
                            goto L17;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865224u))
                            goto L18;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865234u))
                            goto L19;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865238u))
                            goto L20;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865262u))
                            goto L21;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865268u))
                            goto L22;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865276u))
                            goto L23;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865280u))
                            goto L24;
                        // 33865294 and 33865298 are the block starts L25 and L26 in the sp+16
                        // selection, not call return points.
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865294u))
                            goto L25;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865298u))
                            goto L26;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865308u))
                            goto L27;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865310u))
                            goto L28;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865318u))
                            goto L29;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865332u))
                            goto L30;
                        // 33865352 is the return point of FUN_02041A00, so a resume there enters
                        // L31.
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865352u))
                            goto L31;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865362u))
                            goto L32;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865370u))
                            goto L33;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865376u))
                            goto L34;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865380u))
                            goto L35;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865390u))
                            goto L36;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865394u))
                            goto L37;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865404u))
                            goto L38;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865412u))
                            goto L39;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865416u))
                            goto L40;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865424u))
                            goto L41;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865426u))
                            goto L42;
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865432u))
                            goto L43;
                        // 33865434 is the epilogue L44, the same address every early-return jump
                        // charges as its target.
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(33865434u))
                            goto L44;
                    }
                    // The entry 33865020 sits 28 bytes into the 32-byte line starting at 33864992,
                    // and 33865024 begins the next line. The counts 2 and 4 sum to 6, matching the
                    // 12 bytes from the entry to L0 at 33865032 in 2-byte units.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33864992u, 2, true) + CPUTiming.FetchCycles(33865024u, 4, true);
                    // NoteBlock is called with a block start address here at the entry and again
                    // at L2, L4 and L6.
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33865020u);
                    // Scheduled events are checked at each block start, including the loop heads
                    // L4 and L6, so a long or repeated pass still lets due events fire.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33865020u);
                    // This is push {r4-r7, lr}: five words at sp-20, with the lowest register at
                    // the lowest address. The epilogue reads them back in the same order.
                    uint t36 = ctx.R13;
                    // All five words are stored below the current R13 before R13 itself is
                    // lowered, so no store depends on the updated value.
                    uint t37 = t36 - (uint)(20);
                    Memory.Write32(t37, ctx.R4);
                    Memory.Write32(t37 + 4u, ctx.R5);
                    Memory.Write32(t37 + 8u, ctx.R6);
                    Memory.Write32(t37 + 12u, ctx.R7);
                    // Once the 100-byte frame is also taken, the saved return address lies 116
                    // bytes above R13. The epilogue finds it by adding 100 and then reading 16
                    // bytes further on.
                    Memory.Write32(t37 + 16u, ctx.R14);
                    // Sequential accesses after the first cost less, so the saving is taken off
                    // the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t37, 5, true);
                    // R13 now addresses the saved R4. With the 100-byte frame below it, the
                    // routine holds 120 bytes of stack until L44.
                    ctx.R13 = t36 - (uint)(20);
                    // The 100-byte frame is laid out as follows. sp+0..8 hold outgoing stack
                    // arguments. sp+12 holds the argument, sp+16 a byte value and sp+20 the entry
                    // pointer. sp+24 and sp+36 hold three-word tables, sp+48 a nine-word table,
                    // and sp+84..99 a 16-byte buffer.
                    ctx.R13 = ctx.R13 - (uint)(100);
                    // The argument must be saved because every call below overwrites R0..R3.
                    Memory.Write32(ctx.R13 + 12u, ctx.R0);
                    // The pool words charged in this routine run from 33865440 to 33865504 in
                    // steps of 4. One of them, 33865464, is charged on two separate paths because
                    // both load the same constant.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865440u);
                    // Constants like this come from the literal pool, so each one is charged as a
                    // word read at its pool address.
                    ctx.R0 = 3877216461u;
                    // The charged target, 33800408, is the address of FUN_0203C0D8 itself. Each
                    // call site charges its jump to the callee's own address in the same way.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                    // The return address has bit 0 set (33865032 + 1) so the callee returns in
                    // Thumb state. PushActiveCall and PopActiveCall bracket every call so a resume
                    // can find this call site.
                    ctx.R14 = 33865033u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865032u);
                    // Nothing sets R0..R3 between this call and FUN_0203D89C at L0, so those
                    // registers reach FUN_0203D89C as this call leaves them.
                    Funcs.FUN_0203C0D8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If an unwind is in progress and this call site does not take it, the routine
                    // returns so the unwind passes on to the caller. Otherwise execution continues
                    // at the next label.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865032u))
                        return;
    L0:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865024u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33806492u, true);
                    ctx.R14 = 33865037u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865036u);
                    // FUN_0203D89C's R0 is the value sign-extended at L1. Only its low halfword
                    // matters, so 0x0001FFFF and 0x0000FFFF both become -1.
                    Funcs.FUN_0203D89C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865036u))
                        return;
    L1:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865024u, 6, true);
                    // This shift pair sign-extends the low halfword. 0x0000FFFF becomes -1
                    // (0xFFFFFFFF), and 0x00000005 stays 5.
                    ctx.R0 = ctx.R0 << (int)(16);
                    // Clearing R4 between the two shifts reads neither R0 nor R6, so it does not
                    // affect the sign extension around it.
                    ctx.R4 = 0u;
                    ctx.R6 = (uint)((int)ctx.R0 >> (int)(16));
                    // R4 = -1, built as NOT 0. It is the value compared with R6 and the value
                    // returned through L2.
                    ctx.R4 = ~ctx.R4;
                    // This compares R6 with -1 as a subtraction. Z, C and V are written, N is not,
                    // and only Z decides the branch. For R6 = 5 the difference is 6 modulo 2^32,
                    // so Z is clear and the branch to L3 is taken.
                    uint r69 = ctx.R6;
                    uint r70 = ctx.R4;
                    uint t71 = r69 - r70;
                    ctx.Z = t71 == 0u;
                    ctx.C = r69 >= r70;
                    ctx.V = (int)((r69 ^ r70) & (r69 ^ t71)) < 0;
                    // Any R6 other than -1 goes on to the entry lookup at L3.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865058u, true);
                        goto L3;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865024u, 3, true);
                    // R0 = 1 is the only argument set for FUN_0204BAD0, which runs only on the
                    // path where R6 is -1. N and Z follow the value 1.
                    uint t72 = 1u;
                    ctx.N = (int)(t72) < 0;
                    ctx.Z = t72 == 0u;
                    ctx.R0 = t72;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33864400u, true);
                    ctx.R14 = 33865055u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865054u);
                    // L2 loads R0 from R4 straight after this call, so this path returns -1
                    // whatever FUN_0204BAD0 leaves in R0.
                    Funcs.FUN_0204BAD0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865054u))
                        return;
    // L2 is entered by falling through after FUN_0204BAD0, by the jump from L39, and by a resume
    // at 33865054.
    L2:             ;
                    // L2 starts at 33865054, two bytes before the 32-byte boundary at 33865056, so
                    // one instruction is charged in each line.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865024u, 1, true) + CPUTiming.FetchCycles(33865056u, 1, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33865054u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33865054u);
                    // L2 is reached from the -1 check with R4 = -1 and from L39 with R4 = 13 - 14
                    // = -1. R4 is callee-saved under the ARM procedure call standard, so this path
                    // returns -1 in both cases.
                    uint t73 = ctx.R4;
                    // Adding zero copies R4 into R0 and sets all four flags from it. For R4 = -1
                    // that gives N = 1, Z = 0, C = 0 and V = 0.
                    uint t74 = 0u;
                    uint t75 = t73 + t74;
                    ctx.N = (int)(t75) < 0;
                    ctx.Z = t75 == 0u;
                    ctx.C = t75 < t73;
                    ctx.V = (int)((t73 ^ t75) & (t74 ^ t75)) < 0;
                    ctx.R0 = t75;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865434u, true);
                    // The early exits L2, L13 and L19 all jump to L44 with the result already in
                    // R0. Only L43 reaches L44 by falling through.
                    goto L44;
    // L3 is reached only when R6 is not -1, so R6 here lies in the signed halfword range from
    // -32768 to 32767 with -1 excluded.
    L3:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865056u, 5, true);
                    ctx.R0 = 112u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865444u);
                    // R1 is the base from the pool and R0 = 112 is the stride used in the multiply
                    // below.
                    ctx.R1 = 35261388u;
                    // The entry pointer is base + R6 * 112; for R6 = 2 it is base + 224. It is
                    // kept at sp+20 for the byte write at L29 and the call at L32.
                    uint t76 = ctx.R6 * ctx.R0;
                    // The product keeps only the low 32 bits, as uint multiplication does. R6 = 10
                    // gives 1120 and an entry pointer of base + 1120.
                    ctx.R0 = t76;
                    uint t77 = ctx.R1;
                    uint t78 = ctx.R0;
                    uint t79 = t77 + t78;
                    ctx.N = (int)(t79) < 0;
                    ctx.Z = t79 == 0u;
                    ctx.C = t79 < t77;
                    ctx.V = (int)((t77 ^ t79) & (t78 ^ t79)) < 0;
                    ctx.R0 = t79;
                    Memory.Write32(ctx.R13 + 20u, ctx.R0);
    // Loop head. The whole step restarts here after FUN_0203D8C0 at L40.
    L4:             ;
                    // Neither L40 nor L41 writes R6, sp+12 or sp+20. A restart from L41 therefore
                    // reuses the same R6, argument and entry pointer, while the tables at
                    // sp+24..sp+83 are rebuilt during the pass.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865056u, 3, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33865068u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33865068u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865448u);
                    // FUN_0203C160 is called five times in this routine. Each call gets its own
                    // pool constant in R0, and no other argument register is set right before it.
                    ctx.R0 = 2417922139u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                    ctx.R14 = 33865075u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865074u);
                    Funcs.FUN_0203C160(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865074u))
                        return;
    L5:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865056u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865452u);
                    // R4 is the source of the nine-word table and R3 its destination at sp+48.
                    // Both advance by 8 on each pass of L6.
                    ctx.R4 = 34592532u;
                    ctx.R3 = ctx.R13 + (uint)(48);
                    // Four 8-byte pairs plus one trailing word are copied, giving nine words at
                    // sp+48..sp+83. The copy repeats on every pass, so a slot zeroed at sp+76 on
                    // an earlier pass is refilled from the source table.
                    ctx.R2 = 4u;
    // Each pass loads two words with post-increment and then stores two words with post-increment.
    L6:             ;
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33865056u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33865080u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33865080u);
                    uint t80 = ctx.R4;
                    uint t81 = t80;
                    ctx.R0 = Memory.Read32(t81);
                    ctx.R1 = Memory.Read32(t81 + 4u);
                    // SequentialSaving gets false after these loads and true after the stores
                    // below, the same pairing as the epilogue's loads and the prologue's stores.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t81, 2, false);
                    ctx.R4 = t80 + (uint)(8);
                    uint t82 = ctx.R3;
                    uint t83 = t82;
                    Memory.Write32(t83, ctx.R0);
                    Memory.Write32(t83 + 4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t83, 2, true);
                    ctx.R3 = t82 + (uint)(8);
                    // N is not written here either. Z alone ends the loop once R2 has gone 4, 3,
                    // 2, 1 and reached 0.
                    uint t84 = ctx.R2;
                    uint t85 = 1u;
                    uint t86 = t84 - t85;
                    ctx.Z = t86 == 0u;
                    ctx.V = (int)((t84 ^ t85) & (t84 ^ t86)) < 0;
                    ctx.R2 = t86;
                    // R2 counts down from 4, so the loop body runs four times. This decrement
                    // leaves C unchanged.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865080u, true);
                        goto L6;
                    }
                    // After the four passes, R4 is the source + 32 and R3 is sp+80.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33865088u, 14, true);
                    // This reads the ninth source word at source + 32 without advancing R4.
                    ctx.R0 = Loads.Word(ctx.R4);
                    // Three words (12 bytes) from a second source table go to sp+36..sp+47.
                    ctx.R2 = ctx.R13 + (uint)(36);
                    // R3 is sp+80, so the ninth word fills the last slot of the table at
                    // sp+48..sp+83.
                    Memory.Write32(ctx.R3, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865456u);
                    // R3 now points at the second source table. R2, set to sp+36 above, is its
                    // destination.
                    ctx.R3 = 34591184u;
                    // This R4 = 0 is stored to sp+76 after the call, which relies on R4 being
                    // preserved across FUN_020C9EE4.
                    ctx.R4 = 0u;
                    uint t87 = ctx.R3;
                    uint t88 = t87;
                    ctx.R0 = Memory.Read32(t88);
                    ctx.R1 = Memory.Read32(t88 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t88, 2, false);
                    // The three-word copy is not a loop: it is one two-word transfer with
                    // post-increment plus a single word.
                    ctx.R3 = t87 + (uint)(8);
                    uint t89 = ctx.R2;
                    uint t90 = t89;
                    Memory.Write32(t90, ctx.R0);
                    Memory.Write32(t90 + 4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t90, 2, true);
                    ctx.R2 = t89 + (uint)(8);
                    ctx.R0 = Loads.Word(ctx.R3);
                    // R1 = 0 and R0 = 812 are the two argument registers set for FUN_020C9EE4.
                    ctx.R1 = 0u;
                    // R2 has moved to sp+44, so this last word completes sp+36..sp+47. sp+40, the
                    // second word, is where the view passed at L10 for a nonzero argument begins.
                    Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R0 = 203u;
                    // 203 << 2 = 812. C takes bit 30 of the old value, the last bit shifted out.
                    uint t91 = ctx.R0 << (int)(2);
                    // For 203 the shifted value 812 is positive and nonzero, so N and Z are clear.
                    // Bit 30 of 203 is 0, so C is clear as well.
                    ctx.N = (int)(t91) < 0;
                    ctx.Z = t91 == 0u;
                    ctx.C = (ctx.R0 & 1073741824u) != 0u;
                    ctx.R0 = t91;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true);
                    ctx.R14 = 33865117u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865116u);
                    // Only FUN_020C9EE4's R0 is used afterwards, as the zero test at L7.
                    Funcs.FUN_020C9EE4(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865116u))
                        return;
    L7:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865088u, 2, true);
                    uint t92 = ctx.R0;
                    // Z is set from R0 alone here; no other flag is written.
                    ctx.Z = t92 == 0u;
                    // A zero result clears word 7 of the nine-word table, since sp+76 = sp+48 +
                    // 28.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865122u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865120u, 1, true);
                        Memory.Write32(ctx.R13 + 76u, ctx.R4);
                    }
    // Both outcomes of the zero test meet here.
    L8:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865120u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 12u);
                    // CMP with 0 always sets C, since every unsigned value is at least 0, and it
                    // always clears V. Only Z picks the table view.
                    uint t93 = ctx.R0;
                    uint t94 = 0u;
                    uint t95 = t93 - t94;
                    ctx.Z = t95 == 0u;
                    ctx.C = t93 >= t94;
                    ctx.V = (int)((t93 ^ t94) & (t93 ^ t95)) < 0;
                    // An argument of zero passes sp+52, the nine-word table from its second word.
                    // A nonzero argument passes sp+40, the three-word table from its second word.
                    if (ctx.Z)
                    {
                        // The zero-argument path jumps to L9 at 33865132 to load sp+52. The
                        // nonzero path loads sp+40 and skips L9 by jumping to L10.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865132u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865120u, 2, true);
                        ctx.R0 = ctx.R13 + (uint)(40);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865134u, true);
                        goto L10;
                    }
    L9:             ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865120u, 1, true);
                    ctx.R0 = ctx.R13 + (uint)(52);
    L10:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865120u, 4, true);
                    // FUN_0205CA40 receives the chosen table view in R0, 1 in R1 and 0 in R2. Its
                    // R0 is the index tested at L12.
                    ctx.R1 = 1u;
                    uint t96 = 0u;
                    ctx.N = (int)(t96) < 0;
                    ctx.Z = t96 == 0u;
                    ctx.R2 = t96;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33933888u, true);
                    ctx.R14 = 33865143u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865142u);
                    Funcs.FUN_0205CA40(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865142u))
                        return;
    L11:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865120u, 5, true);
                    // Adding zero moves the index into R4, where it lasts across the FUN_0203C118
                    // call. The flags set here are not the ones used, because L12 compares again.
                    uint t97 = ctx.R0;
                    uint t98 = 0u;
                    uint t99 = t97 + t98;
                    ctx.N = (int)(t99) < 0;
                    ctx.Z = t99 == 0u;
                    ctx.C = t99 < t97;
                    ctx.V = (int)((t97 ^ t99) & (t98 ^ t99)) < 0;
                    ctx.R4 = t99;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865460u);
                    ctx.R0 = 34741492u;
                    // FUN_0203C118 receives the word 36 bytes into the block whose address comes
                    // from the pool. Only the loaded word is passed, not the address.
                    ctx.R0 = Loads.Word(ctx.R0 + 36u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, true);
                    ctx.R14 = 33865153u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865152u);
                    // L12 tests R4, not this call's R0, so the index alone decides what follows.
                    Funcs.FUN_0203C118(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865152u))
                        return;
    L12:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865152u, 2, true);
                    // When R4 is compared with 0, V is always clear because subtracting 0 cannot
                    // overflow. So N == V reduces to R4 having its sign bit clear.
                    uint t100 = ctx.R4;
                    uint t101 = 0u;
                    uint t102 = t100 - t101;
                    ctx.N = (int)(t102) < 0;
                    ctx.Z = t102 == 0u;
                    ctx.C = t100 >= t101;
                    ctx.V = (int)((t100 ^ t101) & (t100 ^ t102)) < 0;
                    // N == V is signed greater-or-equal. A non-negative index continues at L14; a
                    // negative one calls FUN_0203C0D8 and returns -1.
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865168u, true);
                        goto L14;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865152u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865464u);
                    // This constant is read from pool word 33865464, which the failure path after
                    // L18 also reads, so both failures pass the same value to FUN_0203C0D8.
                    ctx.R0 = 242877944u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                    ctx.R14 = 33865163u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865162u);
                    Funcs.FUN_0203C0D8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865162u))
                        return;
    L13:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865152u, 3, true);
                    // MVN of 0 gives 0xFFFFFFFF, so R0 = -1 with N set and Z clear. This is the
                    // result returned for a negative index.
                    ctx.R0 = 0u;
                    uint t103 = ~ctx.R0;
                    ctx.N = (int)(t103) < 0;
                    ctx.Z = t103 == 0u;
                    ctx.R0 = t103;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865434u, true);
                    goto L44;
    L14:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865152u, 8, true);
                    // This reads word R4 + 1 of the nine-word table at sp+48, whichever view went
                    // to FUN_0205CA40. R4 = 3 reads sp+48 + 12 + 4 = sp+64.
                    ctx.R2 = ctx.R4 << (int)(2);
                    ctx.R1 = ctx.R13 + (uint)(48);
                    uint t104 = ctx.R1;
                    uint t105 = ctx.R2;
                    uint t106 = t104 + t105;
                    ctx.C = t106 < t104;
                    ctx.V = (int)((t104 ^ t106) & (t105 ^ t106)) < 0;
                    ctx.R1 = t106;
                    ctx.R1 = Loads.Word(ctx.R1 + 4u);
                    // FUN_02025A28 gets 0 in R0 and the selected table word in R1.
                    ctx.R0 = 0u;
                    uint t107 = 0u;
                    ctx.N = (int)(t107) < 0;
                    ctx.Z = t107 == 0u;
                    // R5 = 0 also serves as the first argument at L15 and feeds R5 - 1 = -1 at
                    // L19.
                    ctx.R5 = t107;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                    ctx.R14 = 33865185u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865184u);
                    Funcs.FUN_02025A28(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865184u))
                        return;
    L15:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865184u, 3, true);
                    // The argument at sp+12 is reloaded and compared with 0, and only Z is used.
                    ctx.R0 = Loads.Word(ctx.R13 + 12u);
                    uint t108 = ctx.R0;
                    uint t109 = 0u;
                    uint t110 = t108 - t109;
                    ctx.N = (int)(t110) < 0;
                    ctx.Z = t110 == 0u;
                    ctx.C = t108 >= t109;
                    ctx.V = (int)((t108 ^ t109) & (t108 ^ t110)) < 0;
                    uint t112;
                    uint t113;
                    uint t114;
                    // With a nonzero argument, FUN_02025A28 runs again with 0 and word 7 of the
                    // table (sp+76). That word is 0 when FUN_020C9EE4 returned zero.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865198u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865184u, 4, true);
                        // R1 is word 7 of the nine-word table, and R0 = R5 = 0 is the same first
                        // argument as the call at L14.
                        ctx.R1 = Loads.Word(ctx.R13 + 76u);
                        t112 = ctx.R5;
                        t113 = 0u;
                        t114 = t112 + t113;
                        ctx.N = (int)(t114) < 0;
                        ctx.Z = t114 == 0u;
                        ctx.C = t114 < t112;
                        ctx.V = (int)((t112 ^ t114) & (t113 ^ t114)) < 0;
                        ctx.R0 = t114;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                        ctx.R14 = 33865199u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(33865198u);
                        Funcs.FUN_02025A28(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865198u))
                            return;
                    }
    // The zero-argument path jumps straight here, skipping the second FUN_02025A28 call.
    L16:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865184u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865468u);
                    ctx.R0 = 152551905u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                    ctx.R14 = 33865205u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865204u);
                    Funcs.FUN_0203C160(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865204u))
                        return;
    L17:            ;
                    // The costs are split at the 32-byte boundary 33865216, where the FUN_02045898
                    // setup continues.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865184u, 6, true) + CPUTiming.FetchCycles(33865216u, 4, true);
                    // The three zero words at sp+0..sp+8 are the fifth to seventh arguments of
                    // FUN_02045898, after R0..R3.
                    ctx.R5 = 0u;
                    // sp+0 and sp+4 are written before the register arguments are loaded, and sp+8
                    // after. Since R5 stays 0, the order does not change the stored values.
                    Memory.Write32(ctx.R13 + 0u, ctx.R5);
                    Memory.Write32(ctx.R13 + 4u, ctx.R5);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865472u);
                    ctx.R0 = 884217118u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865476u);
                    ctx.R1 = 1037659385u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865480u);
                    // R3 = 0 completes the four register arguments, and N and Z are set from that
                    // 0.
                    ctx.R2 = 2276652380u;
                    uint t115 = 0u;
                    ctx.N = (int)(t115) < 0;
                    ctx.Z = t115 == 0u;
                    ctx.R3 = t115;
                    Memory.Write32(ctx.R13 + 8u, ctx.R5);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33839256u, true);
                    ctx.R14 = 33865225u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865224u);
                    Funcs.FUN_02045898(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865224u))
                        return;
    L18:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865216u, 2, true);
                    uint t116 = ctx.R0;
                    uint t117 = 0u;
                    uint t118 = t116 + t117;
                    ctx.N = (int)(t118) < 0;
                    ctx.Z = t118 == 0u;
                    ctx.C = t118 < t116;
                    ctx.V = (int)((t116 ^ t118) & (t117 ^ t118)) < 0;
                    // R7 keeps FUN_02045898's result. It selects the word read at L20 and drives
                    // the branches at L22, L24 and L29.
                    ctx.R7 = t118;
                    // A non-negative result goes on to L20 with R7 as an index. A negative one
                    // returns R5 - 1 = -1 after FUN_0203C0D8.
                    if (!ctx.N)
                    {
                        // Zero counts as non-negative, so a result of 0 continues at L20 with R7 =
                        // 0.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865238u, true);
                        goto L20;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865216u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865464u);
                    ctx.R0 = 242877944u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                    ctx.R14 = 33865235u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865234u);
                    Funcs.FUN_0203C0D8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865234u))
                        return;
    L19:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865216u, 2, true);
                    // R5 was zeroed at L17, so 0 - 1 gives 0xFFFFFFFF. The borrow clears C, and N
                    // is set.
                    uint t119 = ctx.R5;
                    uint t120 = 1u;
                    uint t121 = t119 - t120;
                    ctx.N = (int)(t121) < 0;
                    ctx.Z = t121 == 0u;
                    ctx.C = t119 >= t120;
                    ctx.V = (int)((t119 ^ t120) & (t119 ^ t121)) < 0;
                    ctx.R0 = t121;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865434u, true);
                    goto L44;
    L20:            ;
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33865216u, 5, true) + CPUTiming.FetchCycles(33865248u, 7, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865484u);
                    // The third source is at 34591196, exactly 12 bytes after the second source at
                    // 34591184, so the two three-word sources sit back to back.
                    ctx.R3 = 34591196u;
                    ctx.R2 = ctx.R13 + (uint)(24);
                    uint t122 = ctx.R3;
                    uint t123 = t122;
                    ctx.R0 = Memory.Read32(t123);
                    ctx.R1 = Memory.Read32(t123 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t123, 2, false);
                    ctx.R3 = t122 + (uint)(8);
                    uint t124 = ctx.R2;
                    // R5 keeps sp+24, the start of the copy, because R2 moves on to sp+32 during
                    // the copy. The indexed read below uses R5 + R7 * 4.
                    uint t125 = 0u;
                    uint t126 = t124 + t125;
                    ctx.V = (int)((t124 ^ t126) & (t125 ^ t126)) < 0;
                    ctx.R5 = t126;
                    uint t127 = ctx.R2;
                    uint t128 = t127;
                    Memory.Write32(t128, ctx.R0);
                    Memory.Write32(t128 + 4u, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t128, 2, true);
                    ctx.R2 = t127 + (uint)(8);
                    ctx.R0 = Loads.Word(ctx.R3);
                    // R7 picks one of the three words copied to sp+24. R7 of 0, 1 or 2 reads
                    // within that copy; R7 = 2 reads sp+32.
                    uint t129 = ctx.R7 << (int)(2);
                    ctx.C = (ctx.R7 & 1073741824u) != 0u;
                    ctx.R1 = t129;
                    // The third word lands at sp+32 before the indexed read, so R7 = 2 sees the
                    // value just copied.
                    Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
                    uint t130 = 1u;
                    ctx.N = (int)(t130) < 0;
                    ctx.Z = t130 == 0u;
                    // R0 = 1 is the first argument here, where the calls at L14 and L15 passed 0.
                    ctx.R0 = t130;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                    ctx.R14 = 33865263u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865262u);
                    Funcs.FUN_02025A28(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865262u))
                        return;
    L21:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865248u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865488u);
                    ctx.R0 = 2115039607u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                    ctx.R14 = 33865269u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865268u);
                    Funcs.FUN_0203C160(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865268u))
                        return;
    L22:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865248u, 2, true);
                    uint t131 = ctx.R7;
                    // R5 = R4 + 1 when R7 is 0, and R4 + 9 otherwise.
                    ctx.Z = t131 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865276u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865248u, 2, true);
                        ctx.R5 = ctx.R4 + (uint)(1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865280u, true);
                        goto L24;
                    }
    L23:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865248u, 2, true);
                    ctx.R5 = ctx.R4;
                    // The two steps together add 9. On this path, taken for any R7 other than 0,
                    // R4 = 4 gives R5 = 13.
                    ctx.R5 = ctx.R5 + (uint)(9);
    L24:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 2, true);
                    // sp+16 gets R4 + 9 when R7 is 1, and R4 + 1 otherwise. For R4 = 2: R7 = 0
                    // gives R5 = 3 and sp+16 = 3; R7 = 1 gives 11 and 11; R7 = 2 gives 11 and 3.
                    uint t132 = ctx.R7 - 1u;
                    ctx.Z = t132 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865294u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 5, true);
                        ctx.R0 = ctx.R4;
                        Memory.Write32(ctx.R13 + 16u, ctx.R0);
                        ctx.R0 = ctx.R0 + (uint)(9);
                        Memory.Write32(ctx.R13 + 16u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865298u, true);
                        goto L26;
                    }
    L25:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 2, true);
                    ctx.R0 = ctx.R4 + (uint)(1);
                    // This path is taken for any R7 other than 1 and stores R4 + 1, so R4 = 4
                    // stores 5.
                    Memory.Write32(ctx.R13 + 16u, ctx.R0);
    L26:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 2, true);
                    // R5 becomes 15 when R4 is 6 or the argument is nonzero. Otherwise it keeps
                    // the value chosen above.
                    uint t133 = ctx.R4 - 6u;
                    ctx.Z = t133 == 0u;
                    uint t134;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865308u, true);
                    }
                    else
                    {
                        // This branch runs only when R4 is not 6. A zero argument then jumps to
                        // L28 and keeps R5, while a nonzero one falls into L27.
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 12u);
                        t134 = ctx.R0;
                        ctx.Z = t134 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33865310u, true);
                            goto L28;
                        }
                    }
    L27:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 1, true);
                    // For example, R4 = 2, R7 = 0 and a zero argument keep R5 = 3. The same values
                    // with a nonzero argument, or R4 = 6 with any argument, give R5 = 15.
                    ctx.R5 = 15u;
    L28:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865280u, 1, true) + CPUTiming.FetchCycles(33865312u, 3, true);
                    // FUN_02076E28 gets R6 in R0 and the chosen R5 in R1.
                    ctx.R0 = ctx.R6;
                    uint t135 = ctx.R5;
                    uint t136 = 0u;
                    uint t137 = t135 + t136;
                    ctx.N = (int)(t137) < 0;
                    ctx.Z = t137 == 0u;
                    ctx.C = t137 < t135;
                    ctx.V = (int)((t135 ^ t137) & (t136 ^ t137)) < 0;
                    ctx.R1 = t137;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34041384u, true);
                    ctx.R14 = 33865319u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865318u);
                    Funcs.FUN_02076E28(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865318u))
                        return;
    L29:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865312u, 2, true);
                    // The byte at entry + 12 is written only when R7 is 2 and R5 is not 15. It
                    // takes the low byte of sp+16, which is R4 + 1 in that case.
                    uint t138 = ctx.R7 - 2u;
                    ctx.Z = t138 == 0u;
                    uint t139;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865332u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33865312u, 2, true);
                        // This second test is reached only when R7 is 2, and R5 = 15 skips the
                        // byte write.
                        t139 = ctx.R5 - 15u;
                        ctx.Z = t139 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33865332u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33865312u, 3, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 16u);
                            ctx.R0 = Loads.Word(ctx.R13 + 20u);
                            // Memory.Write8 takes only the low byte, so an sp+16 value of 260
                            // would store 4.
                            Memory.Write8(ctx.R0 + 12u, (byte)ctx.R1);
                        }
                    }
    L30:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865312u, 6, true) + CPUTiming.FetchCycles(33865344u, 4, true);
                    // R7 = 0 is also the second argument to FUN_0203D8C0 at L38 and L40. It relies
                    // on R7 being callee-saved across the calls in between.
                    ctx.R7 = 0u;
                    // R0 = sp+24 serves only as a base for the halfword store; sp+24 + 60 is the
                    // buffer at sp+84.
                    ctx.R0 = ctx.R13 + (uint)(24);
                    // sp+24 + 60 = sp+84, so the first halfword of the buffer starts at 0 before
                    // FUN_02041A00 receives it.
                    Memory.Write16(ctx.R0 + 60u, (ushort)ctx.R7);
                    ctx.R0 = ctx.R5 << (int)(16);
                    // R5's old value was moved into R0 first, so R5 can now hold the buffer
                    // address. It passes the buffer as R1 here and again at L31 and L32.
                    ctx.R5 = ctx.R13 + (uint)(84);
                    // R5 is passed as a signed halfword, using the same shift pair as at L1.
                    ctx.R0 = (uint)((int)ctx.R0 >> (int)(16));
                    ctx.R1 = ctx.R5;
                    // R2 = R6 is the third argument, after the signed halfword of R5 in R0 and the
                    // buffer in R1. For R5 = 15, R0 is 15.
                    uint t140 = ctx.R6;
                    uint t141 = 0u;
                    uint t142 = t140 + t141;
                    ctx.N = (int)(t142) < 0;
                    ctx.Z = t142 == 0u;
                    ctx.C = t142 < t140;
                    ctx.V = (int)((t140 ^ t142) & (t141 ^ t142)) < 0;
                    ctx.R2 = t142;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33823232u, true);
                    ctx.R14 = 33865353u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865352u);
                    Funcs.FUN_02041A00(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865352u))
                        return;
    L31:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865344u, 5, true);
                    // FUN_02025A28 gets 13 in R0 and the buffer at sp+84 in R1.
                    ctx.R0 = 13u;
                    uint t143 = ctx.R5;
                    uint t144 = 0u;
                    uint t145 = t143 + t144;
                    ctx.C = t145 < t143;
                    ctx.V = (int)((t143 ^ t145) & (t144 ^ t145)) < 0;
                    ctx.R1 = t145;
                    // The add sets only C and V, and the move of 13 sets only N and Z, so
                    // afterwards N = 0 and Z = 0.
                    uint t147 = 13u;
                    ctx.N = (int)(t147) < 0;
                    ctx.Z = t147 == 0u;
                    // R4 = 13 also prepares L39, where 13 - 14 gives the -1 returned through L2.
                    ctx.R4 = t147;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                    ctx.R14 = 33865363u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865362u);
                    Funcs.FUN_02025A28(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865362u))
                        return;
    L32:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865344u, 4, true);
                    // FUN_0203C1A0 gets the entry pointer saved at sp+20 and the buffer at sp+84.
                    ctx.R0 = Loads.Word(ctx.R13 + 20u);
                    uint t148 = ctx.R5;
                    uint t149 = 0u;
                    uint t150 = t148 + t149;
                    ctx.N = (int)(t150) < 0;
                    ctx.Z = t150 == 0u;
                    ctx.C = t150 < t148;
                    ctx.V = (int)((t148 ^ t150) & (t149 ^ t150)) < 0;
                    ctx.R1 = t150;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800608u, true);
                    ctx.R14 = 33865371u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865370u);
                    Funcs.FUN_0203C1A0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865370u))
                        return;
    L33:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865344u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865492u);
                    ctx.R0 = 3765724372u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                    ctx.R14 = 33865377u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865376u);
                    Funcs.FUN_0203C160(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865376u))
                        return;
    L34:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
                    ctx.R14 = 33865381u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865380u);
                    // No argument register is set before FUN_0203C2F8, so it sees R0..R3 as
                    // FUN_0203C160 left them. The same holds for the second query at L36.
                    Funcs.FUN_0203C2F8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865380u))
                        return;
    L35:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 2, true);
                    // R0 is compared with 2, and only Z is used, so any value other than exactly 2
                    // takes the R6 exit.
                    uint t151 = ctx.R0;
                    uint t152 = 2u;
                    uint t153 = t151 - t152;
                    ctx.N = (int)(t153) < 0;
                    ctx.Z = t153 == 0u;
                    ctx.C = t151 >= t152;
                    ctx.V = (int)((t151 ^ t152) & (t151 ^ t153)) < 0;
                    // If FUN_0203C2F8 answers anything but 2, R6 is returned through L42. An
                    // answer of 2 leads to a second query.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865426u, true);
                        goto L42;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865496u);
                    ctx.R0 = 4189638426u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                    ctx.R14 = 33865391u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865390u);
                    Funcs.FUN_0203C160(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865390u))
                        return;
    L36:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
                    ctx.R14 = 33865395u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865394u);
                    Funcs.FUN_0203C2F8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865394u))
                        return;
    L37:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 2, true);
                    // R0 is compared with 1, and again only Z decides between the -1 exit and the
                    // restart.
                    uint t154 = ctx.R0;
                    uint t155 = 1u;
                    uint t156 = t154 - t155;
                    ctx.N = (int)(t156) < 0;
                    ctx.Z = t156 == 0u;
                    ctx.C = t154 >= t155;
                    ctx.V = (int)((t154 ^ t155) & (t154 ^ t156)) < 0;
                    // A second answer of 1 returns -1 through L38 and L39. Any other answer calls
                    // FUN_0203D8C0 and restarts at L4.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33865416u, true);
                        goto L40;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865500u);
                    // A separate pool constant is passed to FUN_0203C0D8 before the -1 exit.
                    ctx.R0 = 2038248814u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                    ctx.R14 = 33865405u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865404u);
                    Funcs.FUN_0203C0D8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865404u))
                        return;
    L38:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865376u, 2, true) + CPUTiming.FetchCycles(33865408u, 2, true);
                    // FUN_0203D8C0 gets R6 in R0 and 0 in R1. L40 repeats this setup on the
                    // restart path.
                    ctx.R0 = ctx.R6;
                    uint t157 = ctx.R7;
                    uint t158 = 0u;
                    uint t159 = t157 + t158;
                    ctx.N = (int)(t159) < 0;
                    ctx.Z = t159 == 0u;
                    ctx.C = t159 < t157;
                    ctx.V = (int)((t157 ^ t159) & (t158 ^ t159)) < 0;
                    ctx.R1 = t159;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33806528u, true);
                    ctx.R14 = 33865413u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865412u);
                    Funcs.FUN_0203D8C0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865412u))
                        return;
    L39:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865408u, 2, true);
                    // 13 - 14 = -1, the value L2 returns.
                    ctx.R4 = ctx.R4 - (uint)(14);
                    // L2 then copies R4 = -1 into R0 and goes on to L44.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865054u, true);
                    goto L2;
    L40:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865408u, 4, true);
                    // This is the same setup as at L38: R6 in R0 and R7 = 0 in R1.
                    ctx.R0 = ctx.R6;
                    uint t160 = ctx.R7;
                    uint t161 = 0u;
                    uint t162 = t160 + t161;
                    ctx.N = (int)(t162) < 0;
                    ctx.Z = t162 == 0u;
                    ctx.C = t162 < t160;
                    ctx.V = (int)((t160 ^ t162) & (t161 ^ t162)) < 0;
                    ctx.R1 = t162;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33806528u, true);
                    ctx.R14 = 33865425u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865424u);
                    Funcs.FUN_0203D8C0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865424u))
                        return;
    L41:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865408u, 1, true);
                    // On restart the table copies and every lookup run again from the source
                    // tables.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865068u, true);
                    goto L4;
    L42:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865408u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33865504u);
                    // This pool constant goes to FUN_0203C0D8 only on the path where the first
                    // FUN_0203C2F8 answer was not 2.
                    ctx.R0 = 2540917826u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                    ctx.R14 = 33865433u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33865432u);
                    Funcs.FUN_0203C0D8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33865432u))
                        return;
    L43:            ;
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865408u, 1, true);
                    // Returns the sign-extended R6 from FUN_0203D89C.
                    uint t163 = ctx.R6;
                    uint t164 = 0u;
                    uint t165 = t163 + t164;
                    ctx.N = (int)(t165) < 0;
                    ctx.Z = t165 == 0u;
                    ctx.C = t165 < t163;
                    ctx.V = (int)((t163 ^ t165) & (t164 ^ t165)) < 0;
                    ctx.R0 = t165;
    // The epilogue restores R4..R7 and R13 but leaves R0..R3 alone, so the result placed in R0
    // reaches the caller.
    L44:            ;
                    // The block normally runs once. A popped address equal to L44's own address
                    // jumps back to L44, which adds 100 to R13 again and pops five more words.
                    do
                    {
                        // Releases the 100-byte frame, then pops r4-r7 and the return address in
                        // the prologue's order.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33865408u, 2, true);
                        // Adding 100 releases the frame and leaves R13 at the saved R4.
                        ctx.R13 = ctx.R13 + (uint)(100);
                        uint t166 = ctx.R13;
                        uint t167 = t166;
                        ctx.R4 = Memory.Read32(t167);
                        ctx.R5 = Memory.Read32(t167 + 4u);
                        ctx.R6 = Memory.Read32(t167 + 8u);
                        ctx.R7 = Memory.Read32(t167 + 12u);
                        uint t168 = Memory.Read32(t167 + 16u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(t167, 5, false);
                        // R13 is now back at its value on entry: the prologue took 20 + 100 bytes
                        // and this gives back 100 + 20.
                        ctx.R13 = t166 + (uint)(20);
                        // Bit 0 of the popped address is passed as the flag that every other
                        // JumpCycles call in this routine sets to true.
                        Scheduler.Cycles += CPUTiming.JumpCycles(t168, (t168 & 1u) != 0u);
                        // In the normal case the popped address is the caller's, and the routine
                        // returns.
                        if ((t168 & ~1u) == entry_lr)
                            goto L45;
                        // Otherwise the popped address is treated as a branch target, and
                        // addresses inside this routine land on their labels.
                        uint t169 = t168 & ~1u;
                        // Only labels that some branch in this routine targets appear in the
                        // switches below. L0, L1 and the other labels reached only as call return
                        // points do not. The nested range tests narrow each address to a few
                        // cases.
                        if (t169 <= 33865238u)
                        {
                            if (t169 <= 33865122u)
                            {
                                if (t169 <= 33865058u)
                                {
                                    switch (t169)
                                    {
                                        case 33865054u:
                                            goto L2;
                                        // Bit 0 is already cleared, so a popped 33865059 becomes
                                        // 33865058 and lands on L3.
                                        case 33865058u:
                                            goto L3;
                                    }
                                }
                                else
                                {
                                    switch (t169)
                                    {
                                        case 33865068u:
                                            goto L4;
                                        case 33865080u:
                                            goto L6;
                                        case 33865122u:
                                            goto L8;
                                    }
                                }
                            }
                            else if (t169 <= 33865134u)
                            {
                                switch (t169)
                                {
                                    case 33865132u:
                                        goto L9;
                                    case 33865134u:
                                        goto L10;
                                }
                            }
                            else
                            {
                                switch (t169)
                                {
                                    case 33865168u:
                                        goto L14;
                                    case 33865198u:
                                        goto L16;
                                    case 33865238u:
                                        goto L20;
                                }
                            }
                        }
                        else if (t169 <= 33865308u)
                        {
                            if (t169 <= 33865280u)
                            {
                                switch (t169)
                                {
                                    case 33865276u:
                                        goto L23;
                                    case 33865280u:
                                        goto L24;
                                }
                            }
                            else
                            {
                                switch (t169)
                                {
                                    case 33865294u:
                                        goto L25;
                                    case 33865298u:
                                        goto L26;
                                    case 33865308u:
                                        goto L27;
                                }
                            }
                        }
                        else if (t169 <= 33865332u)
                        {
                            switch (t169)
                            {
                                case 33865310u:
                                    goto L28;
                                case 33865332u:
                                    goto L30;
                            }
                        }
                        else
                        {
                            switch (t169)
                            {
                                case 33865416u:
                                    goto L40;
                                case 33865426u:
                                    goto L42;
                            }
                        }
                        // 33865434 is L44 itself.
                        if (t169 == 33865434u)
                            goto L44;
                        // The unsigned subtraction folds both bounds into one compare. An address
                        // from 33865022 to 33865507 with no label throws. Lower addresses wrap to
                        // large values and fail the test.
                        if ((t168 & ~1u) - 33865022u < 486u)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204BD3C", 33865436u, t168);
                        // R14 is read before IndirectJump, so TailJump receives the value from
                        // before that jump.
                        uint t170 = ctx.R14;
                        // This path is reached only for a popped address outside
                        // 33865022..33865507 that is not the caller's return address.
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, t168);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, t170, entry_lr);
    // Bit 5 of CPSR is the Thumb state bit. It is set here from bit 0 of the return address.
    L45:            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((t168 & 1u) << 5), 0x000000FF);
                    }
                    while (false);
                }
            }
        }
    }
}
