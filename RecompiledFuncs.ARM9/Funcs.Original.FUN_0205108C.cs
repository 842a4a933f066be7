/*
 * Runs one Thumb-state ARM9 routine against the emulated RecompContext. It saves R3 to R7 and the
 * return address, reserves a 120-byte frame, and chains calls into other Funcs routines whose
 * results pick one of several early exits or one long success path. The incoming R0 is kept at
 * sp+4. ctx.R7 is aimed at a slot in a 598-byte-stride area and ctx.R4 at a 20-byte record inside
 * it, which later steps read, copy and update. Call sites register their return addresses so an
 * unwinding callee can stop this routine and resume it at the resume table, and every path that
 * neither unwinds nor throws ends through L66 and the epilogue, returning 0.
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
            /// Takes its argument in ctx.R0 and returns 0 in ctx.R0 on every path that reaches the
            /// epilogue. Stack memory, ctx registers, flags and Scheduler.Cycles are all changed in
            /// place rather than returned.
            /// </summary>
            public static void FUN_0205108C(RecompContext ctx)
            {
                // Marks entry with this routine's start address, the same value the first block
                // gives to NoteBlock and HandleEvents.
                Recomp.NoteEntry(33886348u);
                // Captures the caller's return address with bit 0 (the Thumb bit) cleared. The
                // epilogue compares the popped return address with this local to tell a plain
                // return from a jump elsewhere. It is computed before the resume dispatch, so
                // resumed runs also have it, taken from whatever ctx.R14 holds at that moment.
                uint r7 = ctx.R14 & 4294967294u;
                // When an earlier run stopped inside this routine, execution continues at a saved
                // point instead of the top. Most tested values are call return addresses with bit
                // 0 cleared, matching what each call site passed to PushActiveCall; the rest are
                // block starts. The prologue is skipped, so the stack frame and ctx registers must
                // already hold the state they had when the run stopped.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33886366u)) goto L0_0205108E;
                    if (Recomp.TakePendingResume(33886372u)) goto L1_02051094;
                    if (Recomp.TakePendingResume(33886380u)) goto L2_0205109C;
                    if (Recomp.TakePendingResume(33886390u)) goto L3_020510A6;
                    if (Recomp.TakePendingResume(33886394u)) goto L4_020510AA;
                    if (Recomp.TakePendingResume(33886404u)) goto L5_020510B4;
                    if (Recomp.TakePendingResume(33886408u)) goto L6_020510B8;
                    if (Recomp.TakePendingResume(33886410u)) goto L7_020510BA;
                    if (Recomp.TakePendingResume(33886416u)) goto L8_020510C0;
                    if (Recomp.TakePendingResume(33886422u)) goto L9_020510C6;
                    if (Recomp.TakePendingResume(33886434u)) goto L10_020510D2;
                    if (Recomp.TakePendingResume(33886448u)) goto L11_020510E0;
                    if (Recomp.TakePendingResume(33886464u)) goto L12_020510F0;
                    if (Recomp.TakePendingResume(33886474u)) goto L13_020510FA;
                    if (Recomp.TakePendingResume(33886496u)) goto L14_02051110;
                    if (Recomp.TakePendingResume(33886508u)) goto L15_0205111C;
                    if (Recomp.TakePendingResume(33886514u)) goto L16_02051122;
                    if (Recomp.TakePendingResume(33886520u)) goto L17_02051128;
                    if (Recomp.TakePendingResume(33886528u)) goto L18_02051130;
                    if (Recomp.TakePendingResume(33886538u)) goto L19_0205113A;
                    if (Recomp.TakePendingResume(33886542u)) goto L20_0205113E;
                    if (Recomp.TakePendingResume(33886562u)) goto L21_02051152;
                    if (Recomp.TakePendingResume(33886564u)) goto L22_02051154;
                    if (Recomp.TakePendingResume(33886598u)) goto L23_0205117E;
                    if (Recomp.TakePendingResume(33886606u)) goto L24_02051186;
                    if (Recomp.TakePendingResume(33886616u)) goto L25_02051190;
                    if (Recomp.TakePendingResume(33886624u)) goto L26_02051198;
                    if (Recomp.TakePendingResume(33886634u)) goto L27_020511A2;
                    if (Recomp.TakePendingResume(33886642u)) goto L28_020511AA;
                    if (Recomp.TakePendingResume(33886650u)) goto L29_020511B2;
                    if (Recomp.TakePendingResume(33886652u)) goto L30_020511B4;
                    if (Recomp.TakePendingResume(33886666u)) goto L31_020511BE;
                    if (Recomp.TakePendingResume(33886672u)) goto L32_020511C4;
                    if (Recomp.TakePendingResume(33886676u)) goto L33_020511C8;
                    if (Recomp.TakePendingResume(33886686u)) goto L34_020511CE;
                    if (Recomp.TakePendingResume(33886690u)) goto L35_020511D2;
                    if (Recomp.TakePendingResume(33886698u)) goto L36_020511DA;
                    if (Recomp.TakePendingResume(33886724u)) goto L37_020511F4;
                    if (Recomp.TakePendingResume(33886740u)) goto L38_02051204;
                    if (Recomp.TakePendingResume(33886748u)) goto L39_0205120C;
                    if (Recomp.TakePendingResume(33886752u)) goto L40_02051210;
                    if (Recomp.TakePendingResume(33886770u)) goto L41_02051222;
                    if (Recomp.TakePendingResume(33886778u)) goto L42_0205122A;
                    if (Recomp.TakePendingResume(33886792u)) goto L43_0205123C;
                    if (Recomp.TakePendingResume(33886802u)) goto L44_02051242;
                    if (Recomp.TakePendingResume(33886810u)) goto L45_0205124A;
                    if (Recomp.TakePendingResume(33886828u)) goto L46_0205125C;
                    if (Recomp.TakePendingResume(33886844u)) goto L47_0205126C;
                    if (Recomp.TakePendingResume(33886894u)) goto L48_0205129E;
                    if (Recomp.TakePendingResume(33886904u)) goto L49_020512A8;
                    if (Recomp.TakePendingResume(33886920u)) goto L50_020512B8;
                    if (Recomp.TakePendingResume(33886934u)) goto L51_020512C6;
                    if (Recomp.TakePendingResume(33886958u)) goto L52_020512DE;
                    if (Recomp.TakePendingResume(33886986u)) goto L53_020512FA;
                    if (Recomp.TakePendingResume(33886994u)) goto L54_02051302;
                    if (Recomp.TakePendingResume(33886996u)) goto L55_02051304;
                    if (Recomp.TakePendingResume(33887002u)) goto L56_0205130A;
                    if (Recomp.TakePendingResume(33887010u)) goto L57_02051312;
                    if (Recomp.TakePendingResume(33887012u)) goto L58_02051314;
                    if (Recomp.TakePendingResume(33887020u)) goto L59_0205131C;
                    if (Recomp.TakePendingResume(33887030u)) goto L60_02051326;
                    if (Recomp.TakePendingResume(33887036u)) goto L61_0205132C;
                    if (Recomp.TakePendingResume(33887040u)) goto L62_02051330;
                    if (Recomp.TakePendingResume(33887052u)) goto L63_0205133C;
                    if (Recomp.TakePendingResume(33887060u)) goto L64_02051344;
                    if (Recomp.TakePendingResume(33887068u)) goto L65_0205134C;
                    if (Recomp.TakePendingResume(33887084u)) goto L66_02051368;
                    if (Recomp.TakePendingResume(33887096u)) goto L67_02051378;
                }
                // Adds the opening block's fetch cost to the shared cycle counter. Every block
                // below adds its own fetch cost the same way before its work.
                Scheduler.Cycles += CPUTiming.FetchCycles(33886336u, 9, true);
                Recomp.NoteBlock(ctx, 33886348u);
                // Runs HandleEvents once the counter has reached Scheduler.NextEvent. The same
                // check sits at the heads of L5, L36 and L49, which are reached by backward or
                // merging jumps, so time spent looping there is still checked against the
                // scheduler.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33886348u);
                uint r13_1 = ctx.R13;
                // Pushes R3, R4, R5, R6, R7 and the return address as a 24-byte block just below
                // the stack pointer, lowest register at the lowest address, the same layout the
                // epilogue reads back.
                uint r0_0 = r13_1 - 24u;
                uint r0_1 = r0_0;
                Memory.Write32(r0_1, ctx.R3);
                Memory.Write32(r0_1 + 4u, ctx.R4);
                Memory.Write32(r0_1 + 8u, ctx.R5);
                Memory.Write32(r0_1 + 12u, ctx.R6);
                Memory.Write32(r0_1 + 16u, ctx.R7);
                Memory.Write32(r0_1 + 20u, ctx.R14);
                // Six consecutive stores cost less than six separate ones, so that saving is taken
                // back off the counter.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_0, 6, true);
                // The stack pointer moves past the saved block, then 120 more bytes are reserved.
                // The layout is: sp+0 is an extra word for FUN_020CCAA0, sp+4 the argument, sp+8 a
                // saved halfword, sp+12 to sp+20 scratch words, and sp+24 upward buffers handed to
                // callees.
                ctx.R13 = r13_1 - 24u;
                ctx.R13 = ctx.R13 - 120u;
                // R4 starts as the address of the buffer at sp+104. Later the same register holds
                // a table index, then a record offset, then a record pointer.
                ctx.R4 = ctx.R13 + 104u;
                // Keeps the incoming R0 across the calls. It is reloaded for FUN_02051050 at L2
                // and for the 112-byte stride lookup at L46.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                uint r0_2 = ctx.R4;
                uint r1_0 = 0u;
                // Adding 0 copies R4 into R0 while setting C and V the way a flag-setting ARM move
                // does. The same pattern recurs throughout the routine.
                uint r0_3 = r0_2 + r1_0;
                ctx.C = r0_3 < r0_2; ctx.V = (((r0_2 ^ r0_3) & (r1_0 ^ r0_3)) & 0x80000000u) != 0u;
                ctx.R0 = r0_3;
                uint r1_1 = 238u;
                ctx.N = (r1_1 & 0x80000000u) != 0u; ctx.Z = r1_1 == 0u;
                ctx.R1 = r1_1;
                // R6 points at a second buffer at sp+88. Its byte at offset 2 (sp+90) chooses
                // branches at L20 and at L52.
                ctx.R6 = ctx.R13 + 88u;
                // Every call follows the same steps. It charges the jump, sets R14 to the return
                // address with bit 0 set so the callee returns in Thumb state, records that
                // address with bit 0 clear, runs the callee and pops the record. If the runtime is
                // then unwinding and TryResumeAt does not stop the unwinding here, this routine
                // returns at once and leaves its frame and saved registers as they are.
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33886367u;
                Recomp.PushActiveCall(33886366u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886366u)) return;
                L0_0205108E:;
                // Blocks whose instructions span two fetch runs are charged as the sum of two
                // FetchCycles calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(33886336u, 1, true) + CPUTiming.FetchCycles(33886368u, 2, true);
                uint r0_4 = ctx.R4;
                uint r1_2 = 0u;
                uint r2_0 = r0_4 + r1_2;
                ctx.N = (r2_0 & 0x80000000u) != 0u; ctx.Z = r2_0 == 0u;
                ctx.C = r2_0 < r0_4; ctx.V = (((r0_4 ^ r2_0) & (r1_2 ^ r2_0)) & 0x80000000u) != 0u;
                ctx.R0 = r2_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 33886373u;
                Recomp.PushActiveCall(33886372u);
                // R0 is the sp+104 buffer that FUN_0203C8C0 was just given with R1 = 238.
                // FUN_020750A0's R0 result becomes R1 for FUN_02025A28, with R0 = 10.
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886372u)) return;
                L1_02051094:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886368u, 4, true);
                uint r0_5 = ctx.R0;
                uint r1_3 = 0u;
                uint r0_6 = r0_5 + r1_3;
                ctx.C = r0_6 < r0_5; ctx.V = (((r0_5 ^ r0_6) & (r1_3 ^ r0_6)) & 0x80000000u) != 0u;
                ctx.R1 = r0_6;
                uint r0_7 = 10u;
                ctx.N = (r0_7 & 0x80000000u) != 0u; ctx.Z = r0_7 == 0u;
                ctx.R0 = r0_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 33886381u;
                Recomp.PushActiveCall(33886380u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886380u)) return;
                L2_0205109C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886368u, 5, true);
                // The argument saved at sp+4 goes to FUN_02051050 with R1 = 1. R5 is set to 1
                // first, and the early exits at L4 and L9 store R5 into the halfword at
                // 34590188+2.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = 1u;
                uint r0_8 = 1u;
                ctx.N = (r0_8 & 0x80000000u) != 0u; ctx.Z = r0_8 == 0u;
                ctx.R5 = r0_8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33886288u, true);
                ctx.R14 = 33886391u;
                Recomp.PushActiveCall(33886390u);
                Funcs.FUN_02051050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886390u)) return;
                L3_020510A6:;
                // FUN_0203D358 gets no new arguments and sees whatever registers FUN_02051050
                // left.
                Scheduler.Cycles += CPUTiming.FetchCycles(33886368u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33805144u, true);
                ctx.R14 = 33886395u;
                Recomp.PushActiveCall(33886394u);
                Funcs.FUN_0203D358(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886394u)) return;
                L4_020510AA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886368u, 2, true);
                uint r0_9 = ctx.R0;
                uint r1_4 = 0u;
                uint r0_10 = r0_9 - r1_4;
                ctx.N = (r0_10 & 0x80000000u) != 0u; ctx.Z = r0_10 == 0u;
                ctx.C = r0_9 >= r1_4; ctx.V = (((r0_9 ^ r1_4) & (r0_9 ^ r0_10)) & 0x80000000u) != 0u;
                // A zero result from FUN_0203D358 takes the first early exit. It stores R5 into
                // the halfword at 34590188+2, loads a constant into R0 and runs the shared tail at
                // L5. Any nonzero result continues at L7.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886410u, true);
                    goto L7_020510BA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886368u, 1, true) + CPUTiming.FetchCycles(33886400u, 2, true);
                // Each constant load is charged as a word read at the address given to
                // ReadWordCycles, while the value itself is assigned directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                ctx.R0 = 34590188u;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887108u);
                ctx.R0 = 2506019126u;
                // Shared tail of every early exit. Each exit arrives with its own constant in R0,
                // calls FUN_0203C0D8 with it and then jumps to L66, skipping the whole success
                // path.
                L5_020510B4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886400u, 2, true);
                Recomp.NoteBlock(ctx, 33886404u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33886404u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                ctx.R14 = 33886409u;
                Recomp.PushActiveCall(33886408u);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886408u)) return;
                L6_020510B8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886400u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33887084u, true);
                goto L66_02051368;
                L7_020510BA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886400u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887112u);
                ctx.R0 = 2609207556u;
                // FUN_0203C160 is called with a constant in R0; the same routine is called again
                // at L31 with another constant.
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                ctx.R14 = 33886417u;
                Recomp.PushActiveCall(33886416u);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886416u)) return;
                L8_020510C0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886400u, 3, true);
                // FUN_02040428 gets R0 = R5. Its result becomes R4, the index that selects a
                // 598-byte slot at L10.
                uint r0_11 = ctx.R5;
                uint r1_5 = 0u;
                uint r0_12 = r0_11 + r1_5;
                ctx.N = (r0_12 & 0x80000000u) != 0u; ctx.Z = r0_12 == 0u;
                ctx.C = r0_12 < r0_11; ctx.V = (((r0_11 ^ r0_12) & (r1_5 ^ r0_12)) & 0x80000000u) != 0u;
                ctx.R0 = r0_12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33817640u, true);
                ctx.R14 = 33886423u;
                Recomp.PushActiveCall(33886422u);
                Funcs.FUN_02040428(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886422u)) return;
                L9_020510C6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886400u, 2, true);
                uint r0_13 = ctx.R0;
                uint r1_6 = 0u;
                uint r4_0 = r0_13 + r1_6;
                ctx.N = (r4_0 & 0x80000000u) != 0u; ctx.Z = r4_0 == 0u;
                ctx.C = r4_0 < r0_13; ctx.V = (((r0_13 ^ r4_0) & (r1_6 ^ r4_0)) & 0x80000000u) != 0u;
                ctx.R4 = r4_0;
                // R4 is tested as a signed value. Negative results (bit 31 set, for example
                // 0xFFFFFFFF as -1) store R5 at 34590188+2 and exit through L5. Zero or positive
                // results go on to L10.
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886434u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886400u, 3, true) + CPUTiming.FetchCycles(33886432u, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                    ctx.R0 = 34590188u;
                    Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33887116u);
                    ctx.R0 = 42731710u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886404u, true);
                    goto L5_020510B4;
                }
                L10_020510D2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886432u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887120u);
                ctx.R0 = 598u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887124u);
                ctx.R1 = 35265420u;
                // R7 = 35265420 + R4 * 598 selects one slot; for R4 = 2 that is 35265420 + 1196 =
                // 35266616. The product keeps only its low 32 bits.
                uint r0_14 = ctx.R4 * ctx.R0;
                ctx.R0 = r0_14;
                uint r1_7 = ctx.R1;
                uint r0_15 = ctx.R0;
                uint r7_0 = r1_7 + r0_15;
                ctx.N = (r7_0 & 0x80000000u) != 0u; ctx.Z = r7_0 == 0u;
                ctx.C = r7_0 < r1_7; ctx.V = (((r1_7 ^ r7_0) & (r0_15 ^ r7_0)) & 0x80000000u) != 0u;
                ctx.R7 = r7_0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887116u);
                // FUN_0203C0D8 runs here with a constant in R0, the same routine the exit tail at
                // L5 calls.
                ctx.R0 = 42731710u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                ctx.R14 = 33886449u;
                Recomp.PushActiveCall(33886448u);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886448u)) return;
                L11_020510E0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886432u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                ctx.R0 = 34590188u;
                ctx.R1 = 106u;
                // Stores 106 into the word at 34590188+20. FUN_0203FC2C is then called with R0 =
                // 11, R1 = the slot index and R2 = 0.
                Memory.Write32(ctx.R0 + 20u, ctx.R1);
                ctx.R0 = 11u;
                uint r0_16 = ctx.R4;
                uint r1_8 = 0u;
                uint r1_9 = r0_16 + r1_8;
                ctx.C = r1_9 < r0_16; ctx.V = (((r0_16 ^ r1_9) & (r1_8 ^ r1_9)) & 0x80000000u) != 0u;
                ctx.R1 = r1_9;
                uint r2_1 = 0u;
                ctx.N = (r2_1 & 0x80000000u) != 0u; ctx.Z = r2_1 == 0u;
                ctx.R2 = r2_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33815596u, true);
                ctx.R14 = 33886465u;
                Recomp.PushActiveCall(33886464u);
                Funcs.FUN_0203FC2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886464u)) return;
                L12_020510F0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886464u, 2, true);
                uint r0_17 = ctx.R0;
                uint r1_10 = 0u;
                uint r0_18 = r0_17 - r1_10;
                ctx.N = (r0_18 & 0x80000000u) != 0u; ctx.Z = r0_18 == 0u;
                ctx.C = r0_17 >= r1_10; ctx.V = (((r0_17 ^ r1_10) & (r0_17 ^ r0_18)) & 0x80000000u) != 0u;
                // Subtracting 0 leaves V clear, so N == V holds exactly when the result is
                // non-negative as a signed value. A negative result stores R5 at 34590188+2 and
                // leaves through L34.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886474u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886464u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                    ctx.R0 = 34590188u;
                    Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R5));
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886686u, true);
                    goto L34_020511CE;
                }
                L13_020510FA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886464u, 5, true);
                // Splits the non-negative result into two parts: R5 gets everything above bit 7
                // and R0 the low byte. For 0x0103, R5 = 1 and R0 = 3; for 0x0005, R5 = 0 and R0 =
                // 5.
                ctx.R5 = (uint)((int)ctx.R0 >> 8);
                // uint >> is a logical shift, so this keeps bits 0 to 7 and clears the rest.
                ctx.R0 = (ctx.R0 << 24) >> 24;
                uint r5_0 = ctx.R5;
                ctx.Z = r5_0 == 0u;
                uint r5_1;
                // R5 picks which group of 20-byte records in the slot is used. Zero selects
                // records starting at R7+20; any other value selects the group starting at R7+200.
                // R4 becomes the low byte times 20, for example 60 for byte 3.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886496u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886464u, 6, true);
                    ctx.R1 = 20u;
                    ctx.R4 = ctx.R0;
                    r5_1 = ctx.R1 * ctx.R4;
                    ctx.R4 = r5_1;
                    ctx.R0 = ctx.R7 + ctx.R4;
                    // Reads the first halfword of the chosen record, at R7 + R4 + 20, as R1 for
                    // the next call.
                    ctx.R1 = Loads.Halfword(ctx.R0 + 20u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886508u, true);
                    goto L15_0205111C;
                }
                L14_02051110:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886496u, 6, true);
                ctx.R1 = 20u;
                ctx.R4 = ctx.R0;
                uint r5_2 = ctx.R1 * ctx.R4;
                ctx.R4 = r5_2;
                ctx.R0 = ctx.R7 + ctx.R4;
                // Same read for the second group: R7 + R4 + 200. Index 3 gives R7 + 260.
                ctx.R0 = ctx.R0 + 200u;
                ctx.R1 = Loads.Halfword(ctx.R0);
                L15_0205111C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886496u, 3, true);
                // FUN_0203C8C0 is called on the sp+88 buffer with the record's first halfword in
                // R1. FUN_020750A0 and FUN_02025A28 then follow on it, as they did for sp+104 at
                // the start.
                uint r0_19 = ctx.R6;
                uint r1_11 = 0u;
                uint r0_20 = r0_19 + r1_11;
                ctx.N = (r0_20 & 0x80000000u) != 0u; ctx.Z = r0_20 == 0u;
                ctx.C = r0_20 < r0_19; ctx.V = (((r0_19 ^ r0_20) & (r1_11 ^ r0_20)) & 0x80000000u) != 0u;
                ctx.R0 = r0_20;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33886515u;
                Recomp.PushActiveCall(33886514u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886514u)) return;
                L16_02051122:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886496u, 3, true);
                uint r0_21 = ctx.R6;
                uint r1_12 = 0u;
                uint r0_22 = r0_21 + r1_12;
                ctx.N = (r0_22 & 0x80000000u) != 0u; ctx.Z = r0_22 == 0u;
                ctx.C = r0_22 < r0_21; ctx.V = (((r0_21 ^ r0_22) & (r1_12 ^ r0_22)) & 0x80000000u) != 0u;
                ctx.R0 = r0_22;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 33886521u;
                Recomp.PushActiveCall(33886520u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886520u)) return;
                L17_02051128:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886496u, 4, true);
                uint r0_23 = ctx.R0;
                uint r1_13 = 0u;
                uint r0_24 = r0_23 + r1_13;
                ctx.C = r0_24 < r0_23; ctx.V = (((r0_23 ^ r0_24) & (r1_13 ^ r0_24)) & 0x80000000u) != 0u;
                ctx.R1 = r0_24;
                uint r0_25 = 10u;
                ctx.N = (r0_25 & 0x80000000u) != 0u; ctx.Z = r0_25 == 0u;
                ctx.R0 = r0_25;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 33886529u;
                Recomp.PushActiveCall(33886528u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886528u)) return;
                L18_02051130:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886528u, 2, true);
                uint r5_3 = ctx.R5;
                ctx.Z = r5_3 == 0u;
                // Recomputes the group base from R5. At L20 it is added to R4, so from then on R4
                // is the record's address rather than its offset.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886538u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886528u, 3, true);
                    ctx.R0 = ctx.R7;
                    ctx.R0 = ctx.R0 + 20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886542u, true);
                    goto L20_0205113E;
                }
                L19_0205113A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886528u, 2, true);
                ctx.R0 = ctx.R7;
                ctx.R0 = ctx.R0 + 200u;
                L20_0205113E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886528u, 7, true);
                ctx.R4 = ctx.R0 + ctx.R4;
                // The record's halfword at offset 18 is saved at sp+8. L59 subtracts it from a
                // fresh read of the same field.
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u);
                // R1 is the byte at sp+90 in the buffer the calls on sp+88 worked on. R5 is
                // cleared here, and any path that sets it back to 1 before L30 ends in an early
                // exit.
                ctx.R1 = Memory.Read8(ctx.R6 + 2u);
                ctx.R5 = 0u;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                uint r0_26 = ctx.R1 - 11u;
                ctx.Z = r0_26 == 0u;
                uint r0_27;
                // R5 becomes 1 when the sp+90 byte is 11. For any other byte, R5 becomes 1 only
                // when the record's byte at offset 5 is 255. Both cases fall into L21; otherwise
                // L22 is entered with R5 still 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886562u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886528u, 2, true) + CPUTiming.FetchCycles(33886560u, 1, true);
                    // Reads the record's byte at offset 5, the same counter that L40 later
                    // increments.
                    ctx.R0 = Memory.Read8(ctx.R4 + 5u);
                    r0_27 = ctx.R0 - 255u;
                    ctx.Z = r0_27 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33886564u, true);
                        goto L22_02051154;
                    }
                }
                L21_02051152:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886560u, 1, true);
                ctx.R5 = 1u;
                L22_02051154:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886560u, 3, true);
                // Turns the byte into a case index: 12 through 19 give 0 through 7. Smaller bytes
                // wrap to large unsigned values. Those, and bytes above 19, skip the lookup and go
                // straight to L30 with R5 unchanged; byte 11 therefore exits there with R5 = 1.
                ctx.R1 = ctx.R1 - 12u;
                uint r1_14 = ctx.R1;
                uint r1_15 = 7u;
                uint r3_0 = r1_14 - r1_15;
                ctx.Z = r3_0 == 0u;
                ctx.C = r1_14 >= r1_15;
                // C set with Z clear means the index is greater than 7 in an unsigned compare.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886652u, true);
                    goto L30_020511B4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886560u, 6, true);
                // Reads a halfword at 33886576 + 6 + 2 * index, sign-extends it with the shift
                // pair, adds it to 33886584 and clears bit 0 of the sum. Only three resulting
                // addresses are accepted; any other throws a SwitchError naming this routine.
                ctx.R0 = ctx.R1 + ctx.R1;
                ctx.R0 = ctx.R0 + 33886576u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint r2_2 = 33886584u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(r2_2, true);
                uint r1_16 = r2_2 & 4294967294u;
                switch (r1_16)
                {
                    case 33886598u: goto L23_0205117E;
                    case 33886616u: goto L25_02051190;
                    case 33886634u: goto L27_020511A2;
                }
                throw Recomp.SwitchError("FUN_0205108C", 33886580u, r2_2);
                // First case: FUN_02075F14 gets the sp+56 buffer and R1 = sp+88. A zero byte at
                // sp+61 sets R5 to 1 through L29; a nonzero byte goes to L30 with R5 as it was.
                L23_0205117E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886592u, 4, true);
                ctx.R0 = ctx.R13 + 56u;
                uint r6_0 = ctx.R6;
                uint r2_3 = 0u;
                uint r1_17 = r6_0 + r2_3;
                ctx.N = (r1_17 & 0x80000000u) != 0u; ctx.Z = r1_17 == 0u;
                ctx.C = r1_17 < r6_0; ctx.V = (((r6_0 ^ r1_17) & (r2_3 ^ r1_17)) & 0x80000000u) != 0u;
                ctx.R1 = r1_17;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037524u, true);
                ctx.R14 = 33886607u;
                Recomp.PushActiveCall(33886606u);
                Funcs.FUN_02075F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886606u)) return;
                L24_02051186:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886592u, 4, true);
                ctx.R0 = ctx.R13 + 56u;
                ctx.R0 = Memory.Read8(ctx.R0 + 5u);
                uint r0_28 = ctx.R0;
                ctx.Z = r0_28 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886652u, true);
                    goto L30_020511B4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886592u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33886650u, true);
                goto L29_020511B2;
                // Second case: the same scheme with FUN_02075F7C, the sp+44 buffer and the byte at
                // sp+49.
                L25_02051190:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886592u, 4, true);
                ctx.R0 = ctx.R13 + 44u;
                uint r6_1 = ctx.R6;
                uint r2_4 = 0u;
                uint r1_18 = r6_1 + r2_4;
                ctx.N = (r1_18 & 0x80000000u) != 0u; ctx.Z = r1_18 == 0u;
                ctx.C = r1_18 < r6_1; ctx.V = (((r6_1 ^ r1_18) & (r2_4 ^ r1_18)) & 0x80000000u) != 0u;
                ctx.R1 = r1_18;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037628u, true);
                ctx.R14 = 33886625u;
                Recomp.PushActiveCall(33886624u);
                Funcs.FUN_02075F7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886624u)) return;
                L26_02051198:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886624u, 4, true);
                ctx.R0 = ctx.R13 + 44u;
                ctx.R0 = Memory.Read8(ctx.R0 + 5u);
                uint r0_29 = ctx.R0;
                ctx.Z = r0_29 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886652u, true);
                    goto L30_020511B4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886624u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33886650u, true);
                goto L29_020511B2;
                // Third case: FUN_02075EAC with the sp+24 buffer. It tests the halfword at sp+42
                // rather than a byte, and zero again sets R5 to 1.
                L27_020511A2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886624u, 4, true);
                ctx.R0 = ctx.R13 + 24u;
                uint r6_2 = ctx.R6;
                uint r2_5 = 0u;
                uint r1_19 = r6_2 + r2_5;
                ctx.N = (r1_19 & 0x80000000u) != 0u; ctx.Z = r1_19 == 0u;
                ctx.C = r1_19 < r6_2; ctx.V = (((r6_2 ^ r1_19) & (r2_5 ^ r1_19)) & 0x80000000u) != 0u;
                ctx.R1 = r1_19;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037420u, true);
                ctx.R14 = 33886643u;
                Recomp.PushActiveCall(33886642u);
                Funcs.FUN_02075EAC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886642u)) return;
                L28_020511AA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886624u, 4, true);
                ctx.R0 = ctx.R13 + 24u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 18u);
                uint r0_30 = ctx.R0;
                ctx.Z = r0_30 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886652u, true);
                    goto L30_020511B4;
                }
                L29_020511B2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886624u, 1, true);
                ctx.R5 = 1u;
                // Decision point for the record. R5 set stores 1 into the halfword at 34590188+2,
                // loads a constant and exits through L5. R5 clear goes on to FUN_0203C160 and
                // FUN_0203C2F8.
                L30_020511B4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886624u, 2, true);
                uint r5_4 = ctx.R5;
                uint r0_31 = 0u;
                uint r0_32 = r5_4 - r0_31;
                ctx.N = (r0_32 & 0x80000000u) != 0u; ctx.Z = r0_32 == 0u;
                ctx.C = r5_4 >= r0_31; ctx.V = (((r5_4 ^ r0_31) & (r5_4 ^ r0_32)) & 0x80000000u) != 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886666u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886656u, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                    ctx.R0 = 34590188u;
                    uint r1_20 = 1u;
                    ctx.N = (r1_20 & 0x80000000u) != 0u; ctx.Z = r1_20 == 0u;
                    ctx.R1 = r1_20;
                    Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33887128u);
                    ctx.R0 = 3797541280u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886404u, true);
                    goto L5_020510B4;
                }
                L31_020511BE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886656u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887132u);
                ctx.R0 = 1972058152u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                ctx.R14 = 33886673u;
                Recomp.PushActiveCall(33886672u);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886672u)) return;
                L32_020511C4:;
                // FUN_0203C2F8 is called with whatever registers FUN_0203C160 left; only its R0
                // result is tested.
                Scheduler.Cycles += CPUTiming.FetchCycles(33886656u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
                ctx.R14 = 33886677u;
                Recomp.PushActiveCall(33886676u);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886676u)) return;
                L33_020511C8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886656u, 2, true);
                uint r0_33 = ctx.R0;
                uint r1_21 = 2u;
                uint r4_1 = r0_33 - r1_21;
                ctx.Z = r4_1 == 0u;
                ctx.C = r0_33 >= r1_21; ctx.V = (((r0_33 ^ r1_21) & (r0_33 ^ r4_1)) & 0x80000000u) != 0u;
                // A result of exactly 2 stores 1 at 34590188+2 and exits through L34. Any other
                // value goes on to copy the record.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886690u, true);
                    goto L35_020511D2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886656u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                ctx.R0 = 34590188u;
                uint r1_22 = 1u;
                ctx.N = (r1_22 & 0x80000000u) != 0u; ctx.Z = r1_22 == 0u;
                ctx.R1 = r1_22;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                // Also reached from a negative FUN_0203FC2C result. That path stored R5 instead of
                // 1, then both load the same constant and take the L5 tail.
                L34_020511CE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886656u, 1, true) + CPUTiming.FetchCycles(33886688u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887136u);
                ctx.R0 = 2632490269u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33886404u, true);
                goto L5_020510B4;
                // Copies ten halfwords (20 bytes, one whole record) from R4 to sp+66. R3 and R2
                // step through source and destination two bytes at a time, and R1 counts down from
                // 10. The loop stops when the decrement reaches 0, so exactly ten copies run.
                L35_020511D2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886688u, 4, true);
                ctx.R2 = ctx.R13 + 64u;
                ctx.R3 = ctx.R4;
                ctx.R2 = ctx.R2 + 2u;
                ctx.R1 = 10u;
                L36_020511DA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886688u, 6, true);
                Recomp.NoteBlock(ctx, 33886698u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33886698u);
                ctx.R0 = Loads.Halfword(ctx.R3);
                ctx.R3 = ctx.R3 + 2u;
                Memory.Write16(ctx.R2, (ushort)(ctx.R0));
                ctx.R2 = ctx.R2 + 2u;
                uint r1_23 = ctx.R1;
                uint r2_6 = 1u;
                uint r1_24 = r1_23 - r2_6;
                ctx.Z = r1_24 == 0u;
                ctx.C = r1_23 >= r2_6; ctx.V = (((r1_23 ^ r2_6) & (r1_23 ^ r1_24)) & 0x80000000u) != 0u;
                ctx.R1 = r1_24;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886698u, true);
                    goto L36_020511DA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886688u, 5, true) + CPUTiming.FetchCycles(33886720u, 2, true);
                // FUN_02075CCC is called with R0 = 238, the value first given to FUN_0203C8C0, and
                // R1 to R3 zero. R5 is cleared before the call and is the R2 value passed to
                // FUN_020772E4 at L40.
                ctx.R0 = 238u;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                ctx.R3 = 0u;
                uint r5_5 = 0u;
                ctx.N = (r5_5 & 0x80000000u) != 0u; ctx.Z = r5_5 == 0u;
                ctx.R5 = r5_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, true);
                ctx.R14 = 33886725u;
                Recomp.PushActiveCall(33886724u);
                Funcs.FUN_02075CCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886724u)) return;
                L37_020511F4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886720u, 2, true);
                uint r0_34 = ctx.R0;
                uint r1_25 = 0u;
                uint r0_35 = r0_34 - r1_25;
                ctx.Z = r0_35 == 0u;
                ctx.C = r0_34 >= r1_25; ctx.V = (((r0_34 ^ r1_25) & (r0_34 ^ r0_35)) & 0x80000000u) != 0u;
                // A zero result stores 1 at 34590188+2 and repeats the FUN_020750A0 and
                // FUN_02025A28 pair on the sp+104 buffer. It then exits through L5 with its own
                // constant. A nonzero result goes to L40.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886752u, true);
                    goto L40_02051210;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886720u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                ctx.R0 = 34590188u;
                uint r1_26 = 1u;
                ctx.N = (r1_26 & 0x80000000u) != 0u; ctx.Z = r1_26 == 0u;
                ctx.R1 = r1_26;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                ctx.R0 = ctx.R13 + 104u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 33886741u;
                Recomp.PushActiveCall(33886740u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886740u)) return;
                L38_02051204:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886720u, 4, true);
                uint r0_36 = ctx.R0;
                uint r1_27 = 0u;
                uint r1_28 = r0_36 + r1_27;
                ctx.C = r1_28 < r0_36; ctx.V = (((r0_36 ^ r1_28) & (r1_27 ^ r1_28)) & 0x80000000u) != 0u;
                ctx.R1 = r1_28;
                uint r0_37 = 10u;
                ctx.N = (r0_37 & 0x80000000u) != 0u; ctx.Z = r0_37 == 0u;
                ctx.R0 = r0_37;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 33886749u;
                Recomp.PushActiveCall(33886748u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886748u)) return;
                L39_0205120C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886720u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887140u);
                ctx.R0 = 98684071u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33886404u, true);
                goto L5_020510B4;
                L40_02051210:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886752u, 9, true);
                // Increments the record's byte at offset 5. Write8 keeps only the low byte, so 255
                // would become 0.
                ctx.R0 = Memory.Read8(ctx.R4 + 5u);
                ctx.R1 = 1u;
                ctx.R2 = ctx.R5;
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write8(ctx.R4 + 5u, (byte)(ctx.R0));
                uint r0_38 = ctx.R4;
                uint r1_29 = 0u;
                uint r1_30 = r0_38 + r1_29;
                ctx.C = r1_30 < r0_38; ctx.V = (((r0_38 ^ r1_30) & (r1_29 ^ r1_30)) & 0x80000000u) != 0u;
                ctx.R0 = r1_30;
                uint r1_31 = 1u;
                ctx.N = (r1_31 & 0x80000000u) != 0u; ctx.Z = r1_31 == 0u;
                ctx.R6 = r1_31;
                // Sets R6 to 1 and calls FUN_020772E4 with R0 = the record, R1 = 1 and R2 = R5.
                // The same R6 is the R1 of a second FUN_020772E4 call and the value stored on the
                // failure exit.
                Scheduler.Cycles += CPUTiming.JumpCycles(34042596u, true);
                ctx.R14 = 33886771u;
                Recomp.PushActiveCall(33886770u);
                Funcs.FUN_020772E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886770u)) return;
                L41_02051222:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886752u, 4, true);
                uint r0_39 = ctx.R7;
                uint r1_32 = 0u;
                uint r0_40 = r0_39 + r1_32;
                ctx.C = r0_40 < r0_39; ctx.V = (((r0_39 ^ r0_40) & (r1_32 ^ r0_40)) & 0x80000000u) != 0u;
                ctx.R0 = r0_40;
                uint r1_33 = 2u;
                ctx.N = (r1_33 & 0x80000000u) != 0u; ctx.Z = r1_33 == 0u;
                ctx.R1 = r1_33;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040344u, true);
                ctx.R14 = 33886779u;
                Recomp.PushActiveCall(33886778u);
                // FUN_02076A18 gets the slot base R7 and R1 = 2. A non-negative result goes to
                // L45. A negative one calls FUN_0203DC3C with the record and the sp+66 copy taken
                // at L35, calls FUN_020772E4 again, stores R6 at 34590188+2 and exits through L5.
                Funcs.FUN_02076A18(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886778u)) return;
                L42_0205122A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886752u, 2, true);
                uint r0_41 = ctx.R0;
                uint r1_34 = 0u;
                uint r0_42 = r0_41 - r1_34;
                // Only N and V are written. V is always clear after subtracting 0, so the branch
                // is taken exactly when the result is non-negative.
                ctx.N = (r0_42 & 0x80000000u) != 0u;
                ctx.V = (((r0_41 ^ r1_34) & (r0_41 ^ r0_42)) & 0x80000000u) != 0u;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886810u, true);
                    goto L45_0205124A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886752u, 1, true) + CPUTiming.FetchCycles(33886784u, 4, true);
                ctx.R1 = ctx.R13 + 64u;
                ctx.R0 = ctx.R4;
                uint r1_35 = ctx.R1;
                uint r2_7 = 2u;
                uint r1_36 = r1_35 + r2_7;
                ctx.N = (r1_36 & 0x80000000u) != 0u; ctx.Z = r1_36 == 0u;
                ctx.C = r1_36 < r1_35; ctx.V = (((r1_35 ^ r1_36) & (r2_7 ^ r1_36)) & 0x80000000u) != 0u;
                ctx.R1 = r1_36;
                Scheduler.Cycles += CPUTiming.JumpCycles(33807420u, true);
                ctx.R14 = 33886793u;
                Recomp.PushActiveCall(33886792u);
                Funcs.FUN_0203DC3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886792u)) return;
                L43_0205123C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886784u, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R6;
                uint r2_8 = ctx.R5;
                uint r3_1 = 0u;
                uint r2_9 = r2_8 + r3_1;
                ctx.N = (r2_9 & 0x80000000u) != 0u; ctx.Z = r2_9 == 0u;
                ctx.C = r2_9 < r2_8; ctx.V = (((r2_8 ^ r2_9) & (r3_1 ^ r2_9)) & 0x80000000u) != 0u;
                ctx.R2 = r2_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(34042596u, true);
                ctx.R14 = 33886803u;
                Recomp.PushActiveCall(33886802u);
                Funcs.FUN_020772E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886802u)) return;
                L44_02051242:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886784u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                ctx.R0 = 34590188u;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R6));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887144u);
                ctx.R0 = 1927740465u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33886404u, true);
                goto L5_020510B4;
                L45_0205124A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886784u, 3, true) + CPUTiming.FetchCycles(33886816u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887148u);
                // The word at 35250668 is a base pointer, and it is read again before each use
                // below. 33 << 4 = 528, so FUN_0206BF14 gets R0 = base + 528, R1 = R6 (1) and R2 =
                // 36.
                ctx.R0 = 35250668u;
                ctx.R2 = 36u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 33u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = ctx.R1 + ctx.R0;
                uint r0_43 = ctx.R6;
                uint r1_37 = 0u;
                uint r1_38 = r0_43 + r1_37;
                ctx.N = (r1_38 & 0x80000000u) != 0u; ctx.Z = r1_38 == 0u;
                ctx.C = r1_38 < r0_43; ctx.V = (((r0_43 ^ r1_38) & (r1_37 ^ r1_38)) & 0x80000000u) != 0u;
                ctx.R1 = r1_38;
                Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
                ctx.R14 = 33886829u;
                Recomp.PushActiveCall(33886828u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886828u)) return;
                L46_0205125C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886816u, 7, true);
                // Reads the byte at 35261401 + 112 * argument; for an argument of 2 that is
                // 35261401 + 224. If the byte is 6, R6 takes R5, whose last assignment in this
                // routine was 0 before FUN_02075CCC. Otherwise R6 stays 1.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = 112u;
                uint r0_44 = ctx.R0 * ctx.R1;
                ctx.R1 = r0_44;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887152u);
                ctx.R0 = 35261401u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                uint r0_45 = ctx.R0 - 6u;
                ctx.Z = r0_45 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886844u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886816u, 1, true);
                    ctx.R6 = ctx.R5;
                }
                L47_0205126C:;
                // From here ctx.R7 holds the address of the base-pointer word, not the slot, and
                // keeps that role through the loop below.
                Scheduler.Cycles += CPUTiming.FetchCycles(33886816u, 2, true) + CPUTiming.FetchCycles(33886848u, 16, true) + CPUTiming.FetchCycles(33886880u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887148u);
                ctx.R7 = 35250668u;
                ctx.R5 = 35u;
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R5 = ctx.R5 << 4;
                // Fills four words at base + 560, 564, 568 and 572 with R6 (1 or 0 from the check
                // above), 1, 0 and 1. The base is reloaded before each store.
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R6);
                ctx.R2 = Loads.Word(ctx.R7);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R5 + 4u;
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                ctx.R1 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R7);
                ctx.R6 = 0u;
                ctx.R1 = ctx.R1 + 8u;
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R6);
                ctx.R1 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R7);
                ctx.R1 = ctx.R1 + 12u;
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R7);
                // 560 - 32 = 528, so FUN_0206A638 gets the same base + 528 as FUN_0206BF14, here
                // with R1 = 1. L65 calls it again with R1 = 0.
                ctx.R0 = ctx.R0 - 32u;
                uint r0_46 = ctx.R1;
                uint r1_39 = ctx.R0;
                uint r0_47 = r0_46 + r1_39;
                ctx.C = r0_47 < r0_46; ctx.V = (((r0_46 ^ r0_47) & (r1_39 ^ r0_47)) & 0x80000000u) != 0u;
                ctx.R0 = r0_47;
                uint r1_40 = 1u;
                ctx.N = (r1_40 & 0x80000000u) != 0u; ctx.Z = r1_40 == 0u;
                ctx.R1 = r1_40;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33886895u;
                Recomp.PushActiveCall(33886894u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886894u)) return;
                L48_0205129E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886880u, 5, true);
                // sp+12 is written twice and ends at 568 (560 + 8), and R5 also becomes 568. The
                // loop below therefore reads and writes the same word, base + 568, which was just
                // set to 0.
                ctx.R0 = ctx.R5;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = ctx.R0 + 8u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                uint r5_6 = ctx.R5;
                uint r1_41 = 8u;
                uint r5_7 = r5_6 + r1_41;
                ctx.C = r5_7 < r5_6; ctx.V = (((r5_6 ^ r5_7) & (r1_41 ^ r5_7)) & 0x80000000u) != 0u;
                ctx.R5 = r5_7;
                // Runs 100 times: R6 was set to 0 just before the FUN_0206A638 call, and the loop
                // repeats while R6 < 100 in a signed compare. Each pass calls FUN_020CCAA0, adds 1
                // to the word at base + 568, and calls FUN_020249A8 with R0 = base and R1 = the
                // new count. If nothing else writes that word, it goes 1, 2, and so on up to 100.
                L49_020512A8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886880u, 4, true) + CPUTiming.FetchCycles(33886912u, 4, true);
                Recomp.NoteBlock(ctx, 33886904u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33886904u);
                ctx.R0 = 0u;
                // FUN_020CCAA0 gets a zero word at sp+0 as well as R0 = 43, R1 = R2 = 0 and R3 =
                // 16. The word is rewritten on every pass.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 43u;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                uint r3_2 = 16u;
                ctx.N = (r3_2 & 0x80000000u) != 0u; ctx.Z = r3_2 == 0u;
                ctx.R3 = r3_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                ctx.R14 = 33886921u;
                Recomp.PushActiveCall(33886920u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886920u)) return;
                L50_020512B8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886912u, 7, true);
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
                uint r0_48 = ctx.R1;
                uint r1_42 = 1u;
                uint r1_43 = r0_48 + r1_42;
                ctx.N = (r1_43 & 0x80000000u) != 0u; ctx.Z = r1_43 == 0u;
                ctx.C = r1_43 < r0_48; ctx.V = (((r0_48 ^ r1_43) & (r1_42 ^ r1_43)) & 0x80000000u) != 0u;
                ctx.R1 = r1_43;
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33886935u;
                Recomp.PushActiveCall(33886934u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886934u)) return;
                L51_020512C6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886912u, 3, true);
                ctx.R6 = ctx.R6 + 1u;
                uint r0_49 = ctx.R6;
                uint r1_44 = 100u;
                uint r0_50 = r0_49 - r1_44;
                ctx.N = (r0_50 & 0x80000000u) != 0u; ctx.C = r0_49 >= r1_44; ctx.V = (((r0_49 ^ r1_44) & (r0_49 ^ r0_50)) & 0x80000000u) != 0u;
                // N != V is a signed less-than. Once R6 reaches 100 the loop ends, and
                // FUN_020CCAA0 runs once more with R0 = 44.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886904u, true);
                    goto L49_020512A8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33886912u, 2, true) + CPUTiming.FetchCycles(33886944u, 7, true);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 44u;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                uint r3_3 = 16u;
                ctx.N = (r3_3 & 0x80000000u) != 0u; ctx.Z = r3_3 == 0u;
                ctx.R3 = r3_3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                // R6 now holds 34590188, so the store at L63 hits the same halfword at offset 2
                // that the exits write.
                ctx.R6 = 34590188u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
                ctx.R14 = 33886959u;
                Recomp.PushActiveCall(33886958u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33886958u)) return;
                L52_020512DE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886944u, 9, true) + CPUTiming.FetchCycles(33886976u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887156u);
                // Copies the words at 34590444 + 60 and + 64 to sp+20's neighbour sp+16 and to
                // sp+20. The sp+90 byte just below decides which one is used.
                ctx.R0 = 34590444u;
                ctx.R5 = 1u;
                ctx.R1 = Loads.Word(ctx.R0 + 60u);
                ctx.R0 = Loads.Word(ctx.R0 + 64u);
                Memory.Write32(ctx.R13 + 16u, ctx.R1);
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = ctx.R13 + 88u;
                ctx.R0 = Memory.Read8(ctx.R0 + 2u);
                // Adding 244 and keeping the low byte maps 12 to 0, 13 to 1 and every other byte
                // to 2 or more (11 becomes 255). So R5 ends as 0 only when the sp+90 byte is 12 or
                // 13, and 1 otherwise.
                ctx.R0 = ctx.R0 + 244u;
                ctx.R0 = (ctx.R0 << 24) >> 24;
                uint r0_51 = ctx.R0;
                uint r1_45 = 1u;
                uint r4_2 = r0_51 - r1_45;
                ctx.Z = r4_2 == 0u;
                ctx.C = r0_51 >= r1_45;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886986u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 1, true);
                    ctx.R5 = 0u;
                }
                L53_020512FA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 2, true);
                uint r5_8 = ctx.R5;
                uint r0_52 = 0u;
                uint r0_53 = r5_8 - r0_52;
                ctx.Z = r0_53 == 0u;
                ctx.C = r5_8 >= r0_52; ctx.V = (((r5_8 ^ r0_52) & (r5_8 ^ r0_53)) & 0x80000000u) != 0u;
                // R5 = 1 takes the word at sp+20 and R5 = 0 the word at sp+16. That word is R1 for
                // FUN_02025A28, called with R0 = 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886994u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 2, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 20u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33886996u, true);
                    goto L55_02051304;
                }
                L54_02051302:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 1, true);
                ctx.R1 = Loads.Word(ctx.R13 + 16u);
                L55_02051304:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 3, true);
                uint r0_54 = 0u;
                ctx.N = (r0_54 & 0x80000000u) != 0u; ctx.Z = r0_54 == 0u;
                ctx.R0 = r0_54;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 33887003u;
                Recomp.PushActiveCall(33887002u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887002u)) return;
                L56_0205130A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 2, true);
                uint r5_9 = ctx.R5;
                uint r0_55 = 0u;
                uint r0_56 = r5_9 - r0_55;
                ctx.Z = r0_56 == 0u;
                ctx.C = r5_9 >= r0_55; ctx.V = (((r5_9 ^ r0_55) & (r5_9 ^ r0_56)) & 0x80000000u) != 0u;
                // The same choice reads the record's halfword at offset 12 (R5 = 1) or offset 10
                // (R5 = 0) as R1 for FUN_02025A68, called with R0 = 1. R5 is then set to 1 for the
                // store at L63.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33887010u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33886976u, 1, true) + CPUTiming.FetchCycles(33887008u, 1, true);
                    ctx.R1 = Loads.Halfword(ctx.R4 + 12u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33887012u, true);
                    goto L58_02051314;
                }
                L57_02051312:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887008u, 1, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 10u);
                L58_02051314:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887008u, 4, true);
                ctx.R0 = 1u;
                uint r5_10 = 1u;
                ctx.N = (r5_10 & 0x80000000u) != 0u; ctx.Z = r5_10 == 0u;
                ctx.R5 = r5_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
                ctx.R14 = 33887021u;
                Recomp.PushActiveCall(33887020u);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887020u)) return;
                L59_0205131C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887008u, 5, true);
                // R0 = the record's current halfword at offset 18 minus the value saved at sp+8 at
                // L20. The subtraction is 32-bit, so a smaller new value wraps: 5 - 7 gives
                // 0xFFFFFFFE.
                ctx.R1 = Loads.Halfword(ctx.R4 + 18u);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                uint r1_46 = ctx.R1;
                uint r1_47 = ctx.R0;
                uint r1_48 = r1_46 - r1_47;
                ctx.N = (r1_48 & 0x80000000u) != 0u; ctx.Z = r1_48 == 0u;
                ctx.C = r1_46 >= r1_47; ctx.V = (((r1_46 ^ r1_47) & (r1_46 ^ r1_48)) & 0x80000000u) != 0u;
                ctx.R0 = r1_48;
                // These three calls charge JumpCycles with false, the value the epilogue's
                // JumpCycles passes when bit 0 of the target is clear. R14 still has bit 0 set, so
                // they return into this Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 33887031u;
                Recomp.PushActiveCall(33887030u);
                // FUN_020182C8 takes the difference, then FUN_020193F8 runs with R1 = 1120403456,
                // then FUN_02018244 runs. The R0 and R1 left after FUN_02018244 become R2 and R3
                // for FUN_02025A78.
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887030u)) return;
                L60_02051326:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887008u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887160u);
                ctx.R1 = 1120403456u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33657848u, false);
                ctx.R14 = 33887037u;
                Recomp.PushActiveCall(33887036u);
                Funcs.FUN_020193F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887036u)) return;
                L61_0205132C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887008u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33653316u, false);
                ctx.R14 = 33887041u;
                Recomp.PushActiveCall(33887040u);
                Funcs.FUN_02018244(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887040u)) return;
                L62_02051330:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887040u, 6, true);
                ctx.R3 = ctx.R1;
                uint r0_57 = ctx.R0;
                uint r2_10 = 0u;
                uint r2_11 = r0_57 + r2_10;
                ctx.C = r2_11 < r0_57; ctx.V = (((r0_57 ^ r2_11) & (r2_10 ^ r2_11)) & 0x80000000u) != 0u;
                ctx.R2 = r2_11;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887164u);
                // FUN_02025A78 gets R0 = 2, R1 = 34598106 and the two values moved into R2 and R3
                // just above.
                ctx.R1 = 34598106u;
                uint r0_58 = 2u;
                ctx.N = (r0_58 & 0x80000000u) != 0u; ctx.Z = r0_58 == 0u;
                ctx.R0 = r0_58;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708664u, true);
                ctx.R14 = 33887053u;
                Recomp.PushActiveCall(33887052u);
                Funcs.FUN_02025A78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887052u)) return;
                L63_0205133C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887040u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887168u);
                ctx.R0 = 3958353291u;
                // R6 is 34590188 and R5 is 1, so this stores 1 into the same halfword the exits
                // use, before FUN_0203C0D8 gets its constant.
                Memory.Write16(ctx.R6 + 2u, (ushort)(ctx.R5));
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                ctx.R14 = 33887061u;
                Recomp.PushActiveCall(33887060u);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887060u)) return;
                L64_02051344:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887040u, 4, true);
                // FUN_02075C50 gets the same 238 used at the start, now with R1 = 1.
                ctx.R0 = 238u;
                uint r1_49 = 1u;
                ctx.N = (r1_49 & 0x80000000u) != 0u; ctx.Z = r1_49 == 0u;
                ctx.R1 = r1_49;
                Scheduler.Cycles += CPUTiming.JumpCycles(34036816u, true);
                ctx.R14 = 33887069u;
                Recomp.PushActiveCall(33887068u);
                Funcs.FUN_02075C50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887068u)) return;
                L65_0205134C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887040u, 2, true) + CPUTiming.FetchCycles(33887072u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887148u);
                // Calls FUN_0206A638 on base + 528 with R1 = 0, matching the R1 = 1 call at L47.
                ctx.R0 = 35250668u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 33u;
                ctx.R0 = ctx.R0 << 4;
                uint r1_50 = ctx.R1;
                uint r0_59 = ctx.R0;
                uint r0_60 = r1_50 + r0_59;
                ctx.C = r0_60 < r1_50; ctx.V = (((r1_50 ^ r0_60) & (r0_59 ^ r0_60)) & 0x80000000u) != 0u;
                ctx.R0 = r0_60;
                uint r1_51 = 0u;
                ctx.N = (r1_51 & 0x80000000u) != 0u; ctx.Z = r1_51 == 0u;
                ctx.R1 = r1_51;
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33887085u;
                Recomp.PushActiveCall(33887084u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887084u)) return;
                // Common ending for every path that reaches it. It stores 1 into the halfword at
                // 34590188+2 and calls FUN_0205D530 with R0 = 0.
                L66_02051368:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33887072u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33887104u);
                ctx.R0 = 34590188u;
                ctx.R1 = 1u;
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
                uint r0_61 = 0u;
                ctx.N = (r0_61 & 0x80000000u) != 0u; ctx.Z = r0_61 == 0u;
                ctx.R0 = r0_61;
                Scheduler.Cycles += CPUTiming.JumpCycles(33936688u, true);
                ctx.R14 = 33887097u;
                Recomp.PushActiveCall(33887096u);
                Funcs.FUN_0205D530(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33887096u)) return;
                L67_02051378:;
                // Returns 0 in R0. Frees the 120 bytes of locals, then reads R3 to R7 and the
                // return address back from the 24-byte block the prologue stored.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33887072u, 3, true);
                uint r0_62 = 0u;
                ctx.N = (r0_62 & 0x80000000u) != 0u; ctx.Z = r0_62 == 0u;
                ctx.R0 = r0_62;
                ctx.R13 = ctx.R13 + 120u;
                uint r13_0 = ctx.R13;
                uint r13_1_1 = r13_0;
                ctx.R3 = Memory.Read32(r13_1_1);
                ctx.R4 = Memory.Read32(r13_1_1 + 4u);
                ctx.R5 = Memory.Read32(r13_1_1 + 8u);
                ctx.R6 = Memory.Read32(r13_1_1 + 12u);
                ctx.R7 = Memory.Read32(r13_1_1 + 16u);
                uint r14 = Memory.Read32(r13_1_1 + 20u);
                // The six sequential loads receive the same kind of cycle saving as the prologue's
                // stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1_1, 6, false);
                ctx.R13 = r13_0 + 24u;
                // The return jump is charged in the state named by bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0u);
                // A popped address that differs from the caller's (r7) is treated as a jump. A
                // known block start in this routine continues there. Other addresses inside this
                // routine's code throw JumpError. Anything else goes to IndirectJump, then
                // TailJump with the caller's address in r7.
                if ((r14 & 4294967294u) != r7)
                {
                    switch (r14 & 4294967294u)
                    {
                        case 33886404u: goto L5_020510B4;
                        case 33886410u: goto L7_020510BA;
                        case 33886434u: goto L10_020510D2;
                        case 33886474u: goto L13_020510FA;
                        case 33886496u: goto L14_02051110;
                        case 33886508u: goto L15_0205111C;
                        case 33886538u: goto L19_0205113A;
                        case 33886542u: goto L20_0205113E;
                        case 33886562u: goto L21_02051152;
                        case 33886564u: goto L22_02051154;
                        case 33886598u: goto L23_0205117E;
                        case 33886616u: goto L25_02051190;
                        case 33886634u: goto L27_020511A2;
                        case 33886650u: goto L29_020511B2;
                        case 33886652u: goto L30_020511B4;
                        case 33886666u: goto L31_020511BE;
                        case 33886686u: goto L34_020511CE;
                        case 33886690u: goto L35_020511D2;
                        case 33886698u: goto L36_020511DA;
                        case 33886752u: goto L40_02051210;
                        case 33886810u: goto L45_0205124A;
                        case 33886844u: goto L47_0205126C;
                        case 33886904u: goto L49_020512A8;
                        case 33886986u: goto L53_020512FA;
                        case 33886994u: goto L54_02051302;
                        case 33886996u: goto L55_02051304;
                        case 33887010u: goto L57_02051312;
                        case 33887012u: goto L58_02051314;
                        case 33887084u: goto L66_02051368;
                    }
                    // The unsigned subtraction makes this a single range check. Addresses below
                    // 33886350 wrap to large values and fail it, so only the 822 bytes starting at
                    // 33886350 count as inside.
                    if ((r14 & 4294967294u) - 33886350u < 822u) throw Recomp.JumpError("FUN_0205108C", 33887100u, r14);
                    // target_0 is ctx.R14 read before IndirectJump runs, and it is passed to
                    // TailJump along with r7.
                    uint target_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14);
                    Recomp.TailJump(ctx, target_0, r7);
                }
                // Bit 5 of CPSR is the Thumb bit. It is set from bit 0 of the return address, and
                // the other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r14 & 1u) << 5), 255);
            }
        }
    }
}
