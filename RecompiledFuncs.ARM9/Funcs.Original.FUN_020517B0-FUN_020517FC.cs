/*
 * Four ARM9 Thumb routines run as C# against a shared RecompContext, using Memory, Scheduler cycle
 * counts and Recomp call tracking. Three of them are thin wrappers around FUN_02051534: each
 * builds three stack words and puts a selector in R3 (2, 0 or 1). FUN_020517B0 passes fixed
 * values, while FUN_020517C4 and FUN_020517E0 forward two bytes taken from the caller's stack
 * arguments. FUN_020517FC finds a 10-byte record from the index in R0, calls FUN_0206BF90 and
 * FUN_0203C8C0, and writes fields into a block reached through a global pointer; it then loops
 * three times, filling 48-byte slots and calling FUN_02075CCC. Every routine uses the same frame:
 * note entry, honour any pending resume, charge cycles and service due events, push, make calls
 * between PushActiveCall and PopActiveCall, pop, then return or dispatch an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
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
            /// Address: 0x020517B0
            /// </summary>
            public static void FUN_020517B0(RecompContext ctx)
            {
                // entryAddress is the caller's return address with the Thumb bit cleared; it is
                // later compared with the popped return target to choose between a plain return
                // and an indirect jump.
                Recomp.NoteEntry(33888176u);
                uint entryAddress = ctx.R14 & 0xFFFFFFFEu;
                // When a suspended run resumes at 0x020517C2, the point just after the call, the
                // prologue and call are skipped and only the epilogue runs, reading the frame
                // already on the stack.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(33888194u)))
                {
                    // Fetch cycles for the instructions before the call are charged first, so
                    // HandleEvents sees an up-to-date count when it compares against NextEvent.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33888160u, 8, true) + CPUTiming.FetchCycles(33888192u, 1, true);
                    Recomp.NoteBlock(ctx, 33888176u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33888176u);
                    // PUSH {R1-R3, LR}: four words below SP, lowest register at the lowest
                    // address, with SequentialSaving subtracted for the multi-word transfer.
                    uint r13_35 = ctx.R13;
                    uint addr_40 = r13_35 - 16u;
                    Memory.Write32(addr_40, ctx.R1);
                    Memory.Write32(addr_40 + 4u, ctx.R2);
                    Memory.Write32(addr_40 + 8u, ctx.R3);
                    Memory.Write32(addr_40 + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_40, 4, true);
                    ctx.R13 = r13_35 - 16u;
                    // The pushed slots double as the callee's stack arguments: [SP] gets the
                    // caller's R3, [SP+4] gets 100 and [SP+8] gets 0, overwriting the saved R1-R3.
                    Memory.Write32(ctx.R13, ctx.R3);
                    ctx.R3 = 100u;
                    Memory.Write32(ctx.R13 + 4u, ctx.R3);
                    ctx.R3 = 0u;
                    Memory.Write32(ctx.R13 + 8u, ctx.R3);
                    uint r3_78 = 2u;
                    // MOVS sets N and Z from the value 2 so the flags match the hardware; R3 = 2
                    // is the selector passed in the register.
                    ctx.N = ((int)r3_78 < 0);
                    ctx.Z = (r3_78 == 0u);
                    ctx.R3 = 2u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33887540u, true);
                    // LR is 0x020517C3, the return point with bit 0 set for Thumb; PushActiveCall
                    // records 0x020517C2 so an unwind can resume here.
                    ctx.R14 = 33888195u;
                    Recomp.PushActiveCall(33888194u);
                    Funcs.FUN_02051534(ctx);
                    Recomp.PopActiveCall();
                    // If the callee started unwinding and this frame cannot resume at 0x020517C2,
                    // the method returns at once without touching the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888194u))
                        return;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33888192u, 1, true);
                uint r13_116 = ctx.R13;
                uint addr_125 = r13_116;
                // POP reads back the four slots; because [SP..SP+8] were overwritten with
                // arguments, R1-R3 come back as the caller's old R3, 100 and 0 unless the callee
                // changed them.
                ctx.R1 = Memory.Read32(addr_125);
                ctx.R2 = Memory.Read32(addr_125 + 4u);
                ctx.R3 = Memory.Read32(addr_125 + 8u);
                uint r14_167 = Memory.Read32(addr_125 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_125, 4, false);
                ctx.R13 = r13_116 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_167, (r14_167 & 1u) != 0u);
                // A popped target that differs from the entry return address means the saved LR
                // was changed while this frame was live.
                if ((r14_167 & 0xFFFFFFFEu) != entryAddress)
                {
                    // Unsigned subtraction makes this a range test: targets 0x020517B2 through
                    // 0x020517C3 lie inside this body and raise JumpError. Lower targets wrap to
                    // large values; e.g. 0x020517B0 gives 0xFFFFFFFE and is dispatched instead.
                    if ((r14_167 & 0xFFFFFFFEu) - 33888178u < 18u)
                        throw Recomp.JumpError("FUN_020517B0", 33888194u, r14_167);
                    // Other targets go through IndirectJump, after which TailJump receives the R14
                    // value from before the jump and entryAddress.
                    uint originalReturn_148 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_167);
                    Recomp.TailJump(ctx, originalReturn_148, entryAddress);
                }
                // Returns with the CPSR T bit (bit 5) copied from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_167 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Address: 0x020517C4
            /// </summary>
            public static void FUN_020517C4(RecompContext ctx)
            {
                Recomp.NoteEntry(33888196u);
                // The only resume point is 0x020517DA, the instruction after the call; a pending
                // resume there skips straight to the epilogue.
                uint entryAddress = ctx.R14 & 0xFFFFFFFEu;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(33888218u)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33888192u, 11, true);
                    Recomp.NoteBlock(ctx, 33888196u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33888196u);
                    // PUSH {R3, R4, LR} then SUB SP,#12: 24 bytes in all, so the caller's stack
                    // arguments now start at SP+24.
                    uint r13_34 = ctx.R13;
                    uint addr_39 = r13_34 - 12u;
                    Memory.Write32(addr_39, ctx.R3);
                    Memory.Write32(addr_39 + 4u, ctx.R4);
                    Memory.Write32(addr_39 + 8u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_39, 3, true);
                    ctx.R13 = r13_34 - 12u;
                    ctx.R13 = ctx.R13 - 12u;
                    // [SP] gets R3; the bytes at the caller's SP and SP+4 are zero-extended into
                    // [SP+4] and [SP+8]. R4 serves as scratch, which is why it was saved.
                    Memory.Write32(ctx.R13, ctx.R3);
                    ctx.R3 = ctx.R13 + 24u;
                    ctx.R4 = Memory.Read8(ctx.R3);
                    Memory.Write32(ctx.R13 + 4u, ctx.R4);
                    ctx.R3 = Memory.Read8(ctx.R3 + 4u);
                    Memory.Write32(ctx.R13 + 8u, ctx.R3);
                    // Selector 0 goes in R3, with flags set as MOVS sets them.
                    uint r3_80 = 0u;
                    ctx.N = ((int)r3_80 < 0);
                    ctx.Z = (r3_80 == 0u);
                    ctx.R3 = 0u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33887540u, true);
                    ctx.R14 = 33888219u;
                    Recomp.PushActiveCall(33888218u);
                    Funcs.FUN_02051534(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888218u))
                        return;
                }
                // The 12-byte argument area is dropped before R3, R4 and the return address are
                // popped.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33888192u, 2, true);
                ctx.R13 = ctx.R13 + 12u;
                uint r13_119 = ctx.R13;
                uint addr_124 = r13_119;
                ctx.R3 = Memory.Read32(addr_124);
                ctx.R4 = Memory.Read32(addr_124 + 4u);
                uint r14_170 = Memory.Read32(addr_124 + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_124, 3, false);
                ctx.R13 = r13_119 + 12u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_170, (r14_170 & 1u) != 0u);
                if ((r14_170 & 0xFFFFFFFEu) != entryAddress)
                {
                    // Targets 0x020517C6 through 0x020517DD lie inside this body and raise
                    // JumpError.
                    if ((r14_170 & 0xFFFFFFFEu) - 33888198u < 24u)
                        throw Recomp.JumpError("FUN_020517C4", 33888220u, r14_170);
                    uint originalReturn_151 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_170);
                    Recomp.TailJump(ctx, originalReturn_151, entryAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_170 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Address: 0x020517E0
            /// </summary>
            public static void FUN_020517E0(RecompContext ctx)
            {
                Recomp.NoteEntry(33888224u);
                uint entryAddress = ctx.R14 & 0xFFFFFFFEu;
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(33888246u)))
                {
                    // The layout matches FUN_020517C4; only the R3 selector and the addresses used
                    // for timing, resume and range checks differ.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33888224u, 11, true);
                    Recomp.NoteBlock(ctx, 33888224u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33888224u);
                    uint r13_36 = ctx.R13;
                    uint addr_41 = r13_36 - 12u;
                    Memory.Write32(addr_41, ctx.R3);
                    Memory.Write32(addr_41 + 4u, ctx.R4);
                    Memory.Write32(addr_41 + 8u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_41, 3, true);
                    ctx.R13 = r13_36 - 12u;
                    ctx.R13 = ctx.R13 - 12u;
                    Memory.Write32(ctx.R13, ctx.R3);
                    // SP+24 is the caller's SP; its first byte and the byte four bytes later
                    // become the second and third stack words.
                    ctx.R3 = ctx.R13 + 24u;
                    ctx.R4 = Memory.Read8(ctx.R3);
                    Memory.Write32(ctx.R13 + 4u, ctx.R4);
                    ctx.R3 = Memory.Read8(ctx.R3 + 4u);
                    Memory.Write32(ctx.R13 + 8u, ctx.R3);
                    // Selector 1 goes in R3.
                    uint r3_78 = 1u;
                    ctx.N = ((int)r3_78 < 0);
                    ctx.Z = (r3_78 == 0u);
                    ctx.R3 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33887540u, true);
                    ctx.R14 = 33888247u;
                    Recomp.PushActiveCall(33888246u);
                    Funcs.FUN_02051534(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888246u))
                        return;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33888224u, 2, true);
                ctx.R13 = ctx.R13 + 12u;
                uint r13_119 = ctx.R13;
                uint addr_124 = r13_119;
                ctx.R3 = Memory.Read32(addr_124);
                ctx.R4 = Memory.Read32(addr_124 + 4u);
                uint r14_170 = Memory.Read32(addr_124 + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_124, 3, false);
                ctx.R13 = r13_119 + 12u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_170, (r14_170 & 1u) != 0u);
                if ((r14_170 & 0xFFFFFFFEu) != entryAddress)
                {
                    // Targets 0x020517E2 through 0x020517F9 lie inside this body and raise
                    // JumpError.
                    if ((r14_170 & 0xFFFFFFFEu) - 33888226u < 24u)
                        throw Recomp.JumpError("FUN_020517E0", 33888248u, r14_170);
                    uint originalReturn_151 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_170);
                    Recomp.TailJump(ctx, originalReturn_151, entryAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_170 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Address: 0x020517FC
            /// </summary>
            public static void FUN_020517FC(RecompContext ctx)
            {
                Recomp.NoteEntry(33888252u);
                uint entryAddress = ctx.R14 & 0xFFFFFFFEu;
                // Four resume points follow the four call sites; 0x0205184A is the loop head, so a
                // resume there re-enters the loop with state kept in ctx and on the stack.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33888282u))
                        goto L_205181A;
                    if (Recomp.TakePendingResume(33888294u))
                        goto L_2051826;
                    if (Recomp.TakePendingResume(33888330u))
                        goto L_205184A;
                    if (Recomp.TakePendingResume(33888344u))
                        goto L_2051858;
                    if (Recomp.TakePendingResume(33888380u))
                        goto L_205187C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33888224u, 2, true) + CPUTiming.FetchCycles(33888256u, 13, true);
                Recomp.NoteBlock(ctx, 33888252u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33888252u);
                // PUSH {R4-R7, LR} (20 bytes), then SUB SP,#36 for locals. [SP] holds the
                // FUN_0206BF90 result, [SP+4] a byte cleared before each FUN_02075CCC call,
                // [SP+8..16] a three-word array, and SP+20 is an address passed to FUN_0203C8C0.
                uint r13_62 = ctx.R13;
                uint addr_67 = r13_62 - 20u;
                Memory.Write32(addr_67, ctx.R4);
                Memory.Write32(addr_67 + 4u, ctx.R5);
                Memory.Write32(addr_67 + 8u, ctx.R6);
                Memory.Write32(addr_67 + 12u, ctx.R7);
                Memory.Write32(addr_67 + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_67, 5, true);
                ctx.R13 = r13_62 - 20u;
                ctx.R13 = ctx.R13 - 36u;
                // R7 keeps the caller's R1 and R5 the index from R0, both in callee-saved
                // registers so they survive the calls.
                ctx.R7 = ctx.R1;
                ctx.R5 = ctx.R0;
                ctx.R1 = 10u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33888400u);
                ctx.R0 = 34495920u;
                // R5 becomes index*10 (wrapping in 32 bits) and R4 the record address 34495920 +
                // index*10; e.g. index 3 gives offset 30 and R4 = 34495950.
                uint r1_95 = ctx.R1 * ctx.R5;
                ctx.R5 = r1_95;
                ctx.R4 = ctx.R0 + ctx.R5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33888404u);
                // R0 becomes the word stored at 35250668 and R6 = 30 << 4 = 480, so the first
                // argument is that pointer plus 480. The ADDS flags are kept as the hardware would
                // set them.
                ctx.R0 = 35250668u;
                ctx.R6 = 30u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R6 = ctx.R6 << 4;
                uint r0_107 = ctx.R0;
                uint r1_110 = ctx.R6;
                uint r2_113 = r0_107 + r1_110;
                ctx.N = ((int)r2_113 < 0);
                ctx.Z = (r2_113 == 0u);
                ctx.C = (r2_113 < r0_107);
                ctx.V = (int)((r0_107 ^ r2_113) & (r1_110 ^ r2_113)) < 0;
                ctx.R0 = r2_113;
                // LR is 0x0205181B (Thumb bit set); the matching PushActiveCall lets an unwind
                // resume at L_205181A.
                Scheduler.Cycles += CPUTiming.JumpCycles(33996688u, true);
                ctx.R14 = 33888283u;
                Recomp.PushActiveCall(33888282u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888282u))
                    return;
                // The FUN_0206BF90 result is saved at [SP], the base for every loop slot;
                // FUN_0203C8C0 then gets SP+20 and the record's first halfword.
                L_205181A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33888256u, 3, true) + CPUTiming.FetchCycles(33888288u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33888400u);
                ctx.R1 = 34495920u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R5);
                ctx.R0 = ctx.R13 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33888295u;
                Recomp.PushActiveCall(33888294u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888294u))
                    return;
                // The global pointer is reloaded because the calls may clobber R0-R3. The caller's
                // R1 goes to pointer+512 (R6+32), and the record's first halfword to pointer+516.
                // R5 then restarts at 0 as the loop counter.
                L_2051826:
                Scheduler.Cycles += CPUTiming.FetchCycles(33888288u, 13, true) + CPUTiming.FetchCycles(33888320u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33888404u);
                ctx.R0 = 35250668u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 + 32u;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R7);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33888400u);
                ctx.R0 = 34495920u;
                ctx.R6 = ctx.R6 + 36u;
                ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33888404u);
                ctx.R0 = 35250668u;
                ctx.R5 = 0x00000000u;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R0 + ctx.R6, ctx.R1);
                // Halfwords at record offsets 2, 4 and 6 fill the three-word array at SP+8, one
                // entry per loop pass.
                ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 6u);
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                // The loop head runs for R5 = 0, 1, 2: R7 takes array[R5] from SP+8+R5*4 and is
                // passed with SP+20 to FUN_0203C8C0. A block is noted here so events can fire on
                // each pass.
                L_205184A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33888320u, 7, true);
                Recomp.NoteBlock(ctx, 33888330u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33888330u);
                ctx.R1 = ctx.R5 << 2;
                ctx.R0 = ctx.R13 + 8u;
                ctx.R7 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R13 + 20u;
                uint r0_189 = ctx.R7;
                uint r1_193 = 0u;
                uint r2_196 = r0_189 + r1_193;
                ctx.N = ((int)r2_196 < 0);
                ctx.Z = (r2_196 == 0u);
                ctx.C = (r2_196 < r0_189);
                ctx.V = (int)((r0_189 ^ r2_196) & (r1_193 ^ r2_196)) < 0;
                ctx.R1 = r2_196;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33888345u;
                Recomp.PushActiveCall(33888344u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888344u))
                    return;
                L_2051858:
                Scheduler.Cycles += CPUTiming.FetchCycles(33888320u, 4, true) + CPUTiming.FetchCycles(33888352u, 14, true);
                // The slot address R6 = [SP] + 48*R5; e.g. R5 = 2 gives base+96, with fields at
                // base+128 through base+140. Offsets 32, 36 and 40 receive R5, the constant 7 and
                // R7.
                ctx.R0 = 48u;
                ctx.R1 = ctx.R5;
                uint r0_216 = ctx.R0 * ctx.R1;
                ctx.R1 = r0_216;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R2 = 0u;
                ctx.R6 = ctx.R0 + ctx.R1;
                Memory.Write32(ctx.R6 + 32u, ctx.R5);
                ctx.R0 = 7u;
                Memory.Write32(ctx.R6 + 36u, ctx.R0);
                Memory.Write32(ctx.R6 + 40u, ctx.R7);
                // The byte at SP+4 is cleared and its address passed in R1; FUN_02075CCC is called
                // with R0 = R7 and R2 = R3 = 0.
                ctx.R1 = 0u;
                ctx.R0 = ctx.R13 + 4u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                // Only C and V come from this ADDS of zero; N and Z come from the MOVS of 0 that
                // follows, as on hardware.
                uint r0_237 = ctx.R7;
                uint r1_240 = 0u;
                uint r2_243 = r0_237 + r1_240;
                ctx.C = (r2_243 < r0_237);
                ctx.V = (int)((r0_237 ^ r2_243) & (r1_240 ^ r2_243)) < 0;
                ctx.R0 = r2_243;
                ctx.R1 = ctx.R13 + 4u;
                uint r3_250 = 0u;
                ctx.N = ((int)r3_250 < 0);
                ctx.Z = (r3_250 == 0u);
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, true);
                ctx.R14 = 33888381u;
                Recomp.PushActiveCall(33888380u);
                Funcs.FUN_02075CCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888380u))
                    return;
                L_205187C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33888352u, 2, true) + CPUTiming.FetchCycles(33888384u, 4, true);
                // After the call, the byte at SP+4 is read back and stored as a word at slot+44;
                // R5 is incremented and compared with 3.
                ctx.R0 = ctx.R13 + 4u;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R5 = ctx.R5 + 1u;
                uint r5_282 = ctx.R5;
                uint r6_285 = 3u;
                uint r7_288 = r5_282 - r6_285;
                ctx.N = ((int)r7_288 < 0);
                ctx.Z = (r7_288 == 0u);
                ctx.C = (r5_282 >= r6_285);
                ctx.V = (int)((r5_282 ^ r6_285) & (r5_282 ^ r7_288)) < 0;
                Memory.Write32(ctx.R6 + 44u, ctx.R0);
                // N != V is signed less-than. R5 = 1 gives 1-3 = -2 with N set and V clear, so the
                // loop repeats; R5 = 3 gives zero with both clear and falls through.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33888330u, true);
                    goto L_205184A;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33888384u, 3, true);
                // R0 returns the record's first halfword, read before the 36-byte locals and the
                // five saved words are released.
                ctx.R0 = Loads.Halfword(ctx.R4);
                ctx.R13 = ctx.R13 + 36u;
                uint r13_307 = ctx.R13;
                uint addr_311 = r13_307;
                ctx.R4 = Memory.Read32(addr_311);
                ctx.R5 = Memory.Read32(addr_311 + 4u);
                ctx.R6 = Memory.Read32(addr_311 + 8u);
                ctx.R7 = Memory.Read32(addr_311 + 12u);
                uint r14_316 = Memory.Read32(addr_311 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_311, 5, false);
                ctx.R13 = r13_307 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_316, (r14_316 & 1u) != 0u);
                if ((r14_316 & 0xFFFFFFFEu) != entryAddress)
                {
                    // A popped target equal to the loop head resumes the loop rather than failing
                    // the range test.
                    if ((r14_316 & 0xFFFFFFFEu) == 33888330u)
                        goto L_205184A;
                    // Other targets from 0x020517FE through 0x02051897 lie inside this body and
                    // raise JumpError.
                    if ((r14_316 & 0xFFFFFFFEu) - 33888254u < 154u)
                        throw Recomp.JumpError("FUN_020517FC", 33888396u, r14_316);
                    uint originalReturn_319 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_316);
                    Recomp.TailJump(ctx, originalReturn_319, entryAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_316 & 1) << 5), 0xFF);
            }
        }
    }
}
