/*
 * Three Thumb routines run as C# against a RecompContext register set, emulated memory and the
 * shared Cycles counter. The first scans a table of 0x14-byte slots for one whose first halfword
 * is zero and calls FUN_01FF9A60 with an entry address, that slot address and length 0x14. The
 * second swaps R0 and R1, scales R2 by 0x14 and branches straight on to FUN_01FF9A60. The third
 * lowers three signed halfwords at 0x021A47F0 by 8, clamps each against a floor, and writes them
 * into 0x30-byte records. Each routine charges fetch, load and branch cycles, calls HandleEvents
 * once Cycles reaches NextEvent, and returns by checking a popped or held return address against
 * R14 on entry.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /* Address: 0x020809F0, size: 0x54 */
            public static void FUN_020809F0(RecompContext ctx)
            {
                NoteEntry(0x020809F0);
                // ret is the caller's return address with the Thumb bit cleared. The epilogues
                // compare the popped PC against it to choose between a plain return and a jump
                // elsewhere.
                uint ret = ctx.R14 & 0xFFFFFFFEu;
                // While an unwind is being resumed, control re-enters at the recorded block start
                // instead of running the prologue. 0x02080A2A is the point just after the call to
                // FUN_01FF9A60.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02080A0C)) goto _BB3;
                    if (TakePendingResume(0x02080A2A)) goto _BB4;
                    if (TakePendingResume(0x02080A30)) goto _BB5;
                    if (TakePendingResume(0x02080A32)) goto _BB6;
                    if (TakePendingResume(0x02080A3A)) goto _BB8;
                }
                Cycles += FetchCycles(0x020809E0, 0x8, true) + FetchCycles(0x02080A00, 0x2, true);
                NoteBlock(ctx, 0x020809F0);
                // Events are serviced here and again at the top of each loop pass (0x02080A0C), so
                // a long scan still yields to the scheduler.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020809F0); // BB.0-entry
                // Pushes R3–R7 and R14 as six words below SP, with the lowest register at the
                // lowest address. Every epilogue pops the same layout. SequentialSaving is
                // subtracted to credit the sequential accesses.
                uint t0 = ctx.R13;
                uint t1 = t0 - 0x18;
                Write32(t1, ctx.R3);
                Write32(t1 + 0x4, ctx.R4);
                Write32(t1 + 0x8, ctx.R5);
                Write32(t1 + 0xC, ctx.R6);
                Write32(t1 + 0x10, ctx.R7);
                Write32(t1 + 0x14, ctx.R14);
                Cycles -= SequentialSaving(t1, 6, true);
                ctx.R13 = t0 - 0x18;
                // R2 keeps the base pointer from R0, R5 becomes the byte offset R1*0x14, and R4
                // becomes base+0x14, so R4+R5 addresses entry R1 of the first table. For R1=2,
                // R5=0x28 and the entry is at base+0x3C.
                ctx.R2 = ctx.R0;
                ctx.R4 = ctx.R2;
                ctx.R0 = 0x14;
                ctx.R5 = ctx.R1;
                ctx.R0 = ctx.R0 * ctx.R5;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R4 + 0x14;
                // A zero first halfword in that entry sends control to 0x02080A3A, which returns
                // R0=0 without scanning.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R5);
                t0 = ctx.R0;
                t1 = 0x0;
                uint t2 = t0 - t1;
                ctx.Z = t2 == 0;
                ctx.C = t0 >= t1;
                ctx.V = ((t0 ^ t1) & (t0 ^ t2)) >> 31 != 0; // ctx.R0
                if (ctx.Z) {
                    Cycles += JumpCycles(0x02080A3A, true);
                    goto _BB8;
                }
                Cycles += FetchCycles(0x02080A00, 0x4, true);
                // The slot count is the halfword at base+0x20, R3 is the slot index starting at 0,
                // and R7 is the stride 0x14. The loop is entered at its test, so a count of 0
                // returns 1 without reading any slot.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 0x20);
                ctx.R3 = 0x0;
                ctx.R7 = 0x14;
                Cycles += JumpCycles(0x02080A32, true);
                goto _BB6;
            // Block 0x02080A0C
            _BB3:
                Cycles += FetchCycles(0x02080A00, 0x7, true);
                NoteBlock(ctx, 0x02080A0C); // BB.3
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02080A0C);
                // Slot R3 of the second table is at base+0xC8+R3*0x14; for R3=3 that is
                // base+0x104. A nonzero first halfword marks the slot as taken, and the scan moves
                // on at 0x02080A30.
                ctx.R1 = ctx.R3;
                ctx.R1 = ctx.R7 * ctx.R1;
                ctx.R6 = ctx.R2 + ctx.R1;
                ctx.R6 = ctx.R6 + 0xC8;
                ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
                t0 = ctx.R6;
                t1 = 0x0;
                t2 = t0 - t1;
                ctx.Z = t2 == 0;
                if (!ctx.Z) {
                    Cycles += JumpCycles(0x02080A30, true);
                    goto _BB5;
                }
                Cycles += FetchCycles(0x02080A00, 0x3, true) + FetchCycles(0x02080A20, 0x5, true);
                // For an empty slot the arguments are R0 = base+0x14+R5 (the entry), R1 =
                // base+0xC8+R3*0x14 (the slot) and R2 = 0x14.
                ctx.R0 = ctx.R2;
                ctx.R0 = ctx.R0 + 0x14;
                ctx.R2 = ctx.R2 + 0xC8;
                ctx.R1 = ctx.R2 + ctx.R1;
                t0 = ctx.R0;
                t1 = ctx.R5;
                t2 = t0 + t1;
                ctx.C = t2 < t0;
                ctx.V = ((t0 ^ t2) & (t1 ^ t2)) >> 31 != 0; // ctx.R0
                ctx.R0 = t2;
                t0 = 0x14;
                ctx.N = t0 >> 31 != 0;
                ctx.Z = t0 == 0;
                ctx.R2 = t0;
                Cycles += 2;
                // R14 receives the Thumb return address 0x02080A2B. PushActiveCall and
                // PopActiveCall bracket the call, so an unwind either resumes at 0x02080A2A
                // through the check below or leaves this function at once.
                ctx.R14 = 0x02080A2B;
                PushActiveCall(0x02080A2A);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02080A2A)) return;
            _BB4:
                Cycles += 1 + FetchCycles(0x02080A20, 0x3, true);
                // After the call, the entry's first halfword is cleared at R4+R5, and R0=0 is
                // returned. This relies on R4 and R5 keeping their values across FUN_01FF9A60.
                t0 = 0x0;
                ctx.N = t0 >> 31 != 0;
                ctx.Z = t0 == 0;
                ctx.R0 = t0;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
                uint now = ctx.R13;
                uint ea = now;
                // Pops R3–R7 from the six saved words and takes the PC from the saved R14 slot at
                // SP+0x14, then moves SP back up by 0x18.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(ea);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ea + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ea + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(ea + 0xC);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(ea + 0x10);
                uint pc = NTRModern.ARM9.Memory.Read32(ea + 0x14);
                Cycles -= SequentialSaving(ea, 6, false);
                ctx.R13 = now + 0x18;
                Cycles += JumpCycles(pc, (pc & 1u) != 0u);
                // When the popped PC is the caller's address, only the Thumb bit is restored. A PC
                // equal to a block start inside this function re-enters that block.
                if ((pc & ~1u) != ret) {
                    switch (pc & ~1u) {
                        case 0x02080A0C: goto _BB3;
                        case 0x02080A30: goto _BB5;
                        case 0x02080A32: goto _BB6;
                        case 0x02080A3A: goto _BB8;
                    }
                    // The unsigned subtraction wraps any address below 0x020809F2 to a large
                    // value. As a result, only addresses from 0x020809F2 through 0x02080A3D that
                    // matched no case raise JumpError. Any other address goes through IndirectJump
                    // and then TailJump with the R14 seen at that point.
                    if ((pc & ~1u) - 0x020809F2u < 0x4C) throw JumpError("FUN_020809F0", 0x02080A2E, pc);
                    uint outerRet = ctx.R14;
                    IndirectJump(ctx, pc);
                    TailJump(ctx, outerRet, ret);
                }
                // Thumb state (CPSR bit 5) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pc & 1u) << 5), 0xFF); // mode from the return address
                return;
            _BB5:
                Cycles += FetchCycles(0x02080A20, 0x1, true);
                // The slot was taken, so the index advances and falls into the loop test.
                ctx.R3 = ctx.R3 + 0x1;
            _BB6:
                Cycles += FetchCycles(0x02080A20, 0x2, true);
                // This is a signed compare of index R3 against count R0. N != V means R3 < R0, so
                // the scan continues at 0x02080A0C. For example, a count of 4 visits slots 0 to 3,
                // and a negative count visits none.
                t0 = ctx.R3;
                t1 = ctx.R0;
                t2 = t0 - t1;
                ctx.N = t2 >> 31 != 0;
                ctx.C = t0 >= t1;
                ctx.V = ((t0 ^ t1) & (t0 ^ t2)) >> 31 != 0; // ctx.R0
                if (ctx.N != ctx.V) {
                    Cycles += JumpCycles(0x02080A0C, true);
                    goto _BB3;
                }
                Cycles += 1 + FetchCycles(0x02080A20, 0x2, true);
                // Every slot in range was taken, so the function returns 1.
                t0 = 0x1;
                ctx.N = t0 >> 31 != 0;
                ctx.Z = t0 == 0;
                ctx.R0 = t0;
                now = ctx.R13;
                ea = now;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(ea);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ea + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ea + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(ea + 0xC);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(ea + 0x10);
                pc = NTRModern.ARM9.Memory.Read32(ea + 0x14);
                Cycles -= SequentialSaving(ea, 6, false);
                ctx.R13 = now + 0x18;
                Cycles += JumpCycles(pc, (pc & 1u) != 0u);
                if ((pc & ~1u) != ret) {
                    switch (pc & ~1u) {
                        case 0x02080A0C: goto _BB3;
                        case 0x02080A30: goto _BB5;
                        case 0x02080A32: goto _BB6;
                        case 0x02080A3A: goto _BB8;
                    }
                    // Same range test as the other epilogues; only the reported site differs.
                    if ((pc & ~1u) - 0x020809F2u < 0x4C) throw JumpError("FUN_020809F0", 0x02080A38, pc);
                    uint outerRet = ctx.R14;
                    IndirectJump(ctx, pc);
                    TailJump(ctx, outerRet, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pc & 1u) << 5), 0xFF); // mode from the return address
                return;
            _BB8:
                do {
                    Cycles += 1 + FetchCycles(0x02080A20, 0x2, true);
                    // Entry was empty, so the function returns 0.
                    t0 = 0x0;
                    ctx.N = t0 >> 31 != 0;
                    ctx.Z = t0 == 0;
                    ctx.R0 = t0;
                    now = ctx.R13;
                    ea = now;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ea);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(ea + 0x4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(ea + 0x8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(ea + 0xC);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(ea + 0x10);
                    pc = NTRModern.ARM9.Memory.Read32(ea + 0x14);
                    Cycles -= SequentialSaving(ea, 6, false);
                    ctx.R13 = now + 0x18;
                    Cycles += JumpCycles(pc, (pc & 1u) != 0u);
                    if ((pc & ~1u) == ret) goto _loop_BB8;
                    switch (pc & ~1u) {
                        case 0x02080A0C: goto _BB3;
                        case 0x02080A30: goto _BB5;
                        case 0x02080A32: goto _BB6;
                        case 0x02080A3A: goto _BB8;
                    }
                } while (false);
                // An in-function address that matched no block raises JumpError. Any other address
                // leaves through IndirectJump and TailJump.
                if ((pc & ~1u) - 0x020809F2u < 0x4C) throw JumpError("FUN_020809F0", 0x02080A3C, pc);
                uint outerRet2 = ctx.R14;
                IndirectJump(ctx, pc);
                TailJump(ctx, outerRet2, ret);
            _loop_BB8:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pc & 1u) << 5), 0xFF); // mode from the return address
            }

            /* Address: 0x02080A40, size: 0x80 */
            public static void FUN_02080A40(RecompContext ctx)
            {
                NoteEntry(0x02080A40);
                uint ret = ctx.R14 & 0xFFFFFFFEu;
                Cycles += FetchCycles(0x02080A40, 0x8, true);
                NoteBlock(ctx, 0x02080A40);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02080A40); // BB.0-entry
                // R0 and R1 are exchanged through R3, and R2 becomes R2*0x14; for R2=3 the length
                // is 0x3C. Adding 0 only sets the flags.
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R3;
                ctx.R3 = 0x14;
                uint t0 = ctx.R2 * ctx.R3;
                ctx.R3 = t0;
                uint t1 = ctx.R3;
                uint t2 = 0x0;
                uint t3 = t1 + t2;
                ctx.N = t3 >> 31 != 0;
                ctx.Z = t3 == 0;
                ctx.C = t3 < t1;
                ctx.V = ((t1 ^ t3) & (t2 ^ t3)) >> 31 != 0; // ctx.R3
                ctx.R2 = t3;
                Cycles += ReadWordCycles(0x02080A50);
                // The literal at 0x02080A50 supplies the target 0x01FF9A60. Its bit 0 is clear, so
                // the jump is charged with the Thumb flag false.
                ctx.R3 = 0x01FF9A60;
                uint t4 = ctx.R3;
                Cycles += JumpCycles(t4, (t4 & 1u) != 0u);
                // The target lies outside 0x02080A42–0x02080A53, so this path goes through
                // IndirectJump rather than JumpError. R14 is left unchanged, so the callee sees
                // this function's caller as its return address.
                if ((t4 & ~1u) != ret) {
                    if ((t4 & ~1u) - 0x02080A42u < 0x12) throw JumpError("FUN_02080A40", 0x02080A4E, t4);
                    uint outerRet = ctx.R14;
                    IndirectJump(ctx, t4);
                    TailJump(ctx, outerRet, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF); // mode from R14
            }

            /* Address: 0x02080A54, size: 0xF0 */
            public static void FUN_02080A54(RecompContext ctx)
            {
                NoteEntry(0x02080A54);
                uint ret = ctx.R14 & 0xFFFFFFFEu;
                // Resume points are the three block starts 0x02080A70, 0x02080A8E and 0x02080AA4,
                // which skip the prologue and the blocks before them.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02080A70)) goto _BB6;
                    if (TakePendingResume(0x02080A8E)) goto _BB8;
                    if (TakePendingResume(0x02080AA4)) goto _BB10;
                }
                Cycles += FetchCycles(0x02080A40, 0x6, true) + FetchCycles(0x02080A60, 0x3, true);
                NoteBlock(ctx, 0x02080A54);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02080A54); // BB.0-entry
                // Pushes R4–R6 and R14 as four words; the epilogue pops them from SP to SP+0xC.
                uint t0 = ctx.R13;
                uint t1 = t0 - 0x10;
                Write32(t1, ctx.R4);
                Write32(t1 + 0x4, ctx.R5);
                Write32(t1 + 0x8, ctx.R6);
                Write32(t1 + 0xC, ctx.R14);
                Cycles -= SequentialSaving(t1, 4, true);
                ctx.R13 = t0 - 0x10;
                Cycles += ReadWordCycles(0x02080AF4);
                // R1 is the fixed address 0x021A47F0 from the literal at 0x02080AF4. The signed
                // halfword at +0xC is lowered by 8, stored back truncated to 16 bits, and re-read
                // sign-extended.
                ctx.R1 = 0x021A47F0;
                ctx.R0 = 0xC;
                ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R2 = ctx.R2 - 0x8;
                Write16(ctx.R1 + 0xC, (ushort)ctx.R2);
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                // In this signed test, N == V means the field is at least 0x95. A smaller value is
                // replaced by 0x95, and the word at +0x3C is incremented. For example, 0x98 drops
                // to 0x90, is raised to 0x95, and +0x3C goes up by one.
                t0 = ctx.R0;
                t1 = 0x95;
                uint t2 = t0 - t1;
                ctx.N = t2 >> 31 != 0;
                ctx.V = ((t0 ^ t1) & (t0 ^ t2)) >> 31 != 0; // ctx.R0
                if (ctx.N == ctx.V) {
                    Cycles += JumpCycles(0x02080A70, true);
                }
                else {
                    Cycles += FetchCycles(0x02080A60, 0x5, true);
                    ctx.R0 = 0x95;
                    Write16(ctx.R1 + 0xC, (ushort)ctx.R0);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x3C);
                    ctx.R0 = ctx.R0 + 0x1;
                    Write32(ctx.R1 + 0x3C, ctx.R0);
                }
            // Block 0x02080A70
            _BB6:
                Cycles += FetchCycles(0x02080A60, 0x8, true) + FetchCycles(0x02080A80, 0x6, true);
                Cycles += ReadWordCycles(0x02080AF4);
                ctx.R2 = 0x021A47F0;
                ctx.R1 = 0xE;
                // The field at +0xE is lowered by 8 in the same way. Its floor comes from a table
                // at 0x0210610C with 0x24-byte rows, indexed by the byte at 0x0219F7B4; index 2
                // reads the word at 0x02106154.
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R0 - 0x8;
                Write16(ctx.R2 + 0xE, (ushort)ctx.R0);
                Cycles += ReadWordCycles(0x02080AF8);
                ctx.R0 = 0x0219F7B4;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R3 = Read8(ctx.R0);
                ctx.R0 = 0x24;
                t0 = ctx.R3 * ctx.R0;
                ctx.R0 = t0;
                Cycles += ReadWordCycles(0x02080AFC);
                ctx.R3 = 0x0210610C;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R0);
                t1 = ctx.R1;
                t2 = ctx.R3;
                uint t3 = t1 - t2;
                ctx.N = t3 >> 31 != 0;
                ctx.V = ((t1 ^ t2) & (t1 ^ t3)) >> 31 != 0; // ctx.R1
                // If +0xE is signed-less than that word, the word is stored into it, truncated to
                // 16 bits. Unlike +0xC, no counter changes here.
                if (ctx.N == ctx.V) {
                    Cycles += JumpCycles(0x02080A8E, true);
                }
                else {
                    Cycles += FetchCycles(0x02080A80, 0x1, true);
                    Write16(ctx.R2 + 0xE, (ushort)ctx.R3);
                }
            // Block 0x02080A8E
            _BB8:
                Cycles += FetchCycles(0x02080A80, 0x9, true) + FetchCycles(0x02080AA0, 0x1, true);
                Cycles += ReadWordCycles(0x02080AF4);
                ctx.R2 = 0x021A47F0;
                // The field at +0x8 is lowered by 8 and clamped against the word at 0x02106110+R0,
                // the next word of the same row. This needs R0 still holding index*0x24 from the
                // block above, including when resumed at 0x02080A8E.
                ctx.R1 = 0x8;
                ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R3 = ctx.R3 - 0x8;
                Write16(ctx.R2 + 0x8, (ushort)ctx.R3);
                Cycles += ReadWordCycles(0x02080B00);
                ctx.R3 = 0x02106110;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
                t0 = ctx.R0;
                t1 = ctx.R3;
                t2 = t0 - t1;
                ctx.N = t2 >> 31 != 0;
                ctx.V = ((t0 ^ t1) & (t0 ^ t2)) >> 31 != 0; // ctx.R0
                if (ctx.N == ctx.V) {
                    Cycles += JumpCycles(0x02080AA4, true);
                }
                else {
                    Cycles += FetchCycles(0x02080AA0, 0x1, true);
                    Write16(ctx.R2 + 0x8, (ushort)ctx.R3);
                }
            // Block 0x02080AA4
            _BB10:
                uint pc;
                do {
                    Cycles += 1 + FetchCycles(0x02080AA0, 0xE, true) + FetchCycles(0x02080AC0, 0x10, true) + FetchCycles(0x02080AE0, 0x9, true);
                    Cycles += ReadWordCycles(0x02080AF4);
                    // R2 is 0x0219E200, whose word is the base of an array of 0x30-byte records,
                    // and n is the word at 0x021A47F0+0x6C. The base and n are reloaded before
                    // each store.
                    ctx.R3 = 0x021A47F0;
                    Cycles += ReadWordCycles(0x02080B04);
                    ctx.R2 = 0x0219E200;
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 0x6C);
                    ctx.R0 = 0xc;
                    // Record n+1 receives the sign-extended +0xC field at offset 0x18 and 0 at
                    // offset 0x1C.
                    ctx.R4 = ctx.R1 + 0x1;
                    ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R0);
                    ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                    ctx.R1 = 0x30;
                    ctx.R5 = ctx.R4;
                    ctx.R5 = ctx.R1 * ctx.R5;
                    ctx.R4 = ctx.R6 + ctx.R5;
                    Write32(ctx.R4 + 0x18, ctx.R0);
                    ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 0x6C);
                    ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                    ctx.R4 = ctx.R4 + 0x1;
                    ctx.R5 = ctx.R4;
                    ctx.R5 = ctx.R1 * ctx.R5;
                    ctx.R4 = ctx.R6 + ctx.R5;
                    ctx.R0 = 0x0;
                    Write32(ctx.R4 + 0x1C, ctx.R0);
                    ctx.R0 = 0xe;
                    // Record n receives +0xE at offset 0x18 and +0x8 at offset 0x1C. For n=2 and
                    // array base B, the four stores land at B+0xA8, B+0xAC, B+0x78 and B+0x7C.
                    ctx.R6 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R0);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 0x6C);
                    ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                    ctx.R4 = ctx.R0;
                    ctx.R4 = ctx.R1 * ctx.R4;
                    ctx.R0 = ctx.R5 + ctx.R4;
                    Write32(ctx.R0 + 0x18, ctx.R6);
                    ctx.R0 = 0x8;
                    ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R0);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 0x6C);
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                    t0 = ctx.R0 * ctx.R1;
                    ctx.R1 = t0;
                    t1 = ctx.R2;
                    t2 = ctx.R1;
                    t3 = t1 + t2;
                    ctx.C = t3 < t1;
                    ctx.V = ((t1 ^ t3) & (t2 ^ t3)) >> 31 != 0; // ctx.R1
                    ctx.R0 = t3;
                    Write32(ctx.R0 + 0x1C, ctx.R4);
                    Cycles += ReadWordCycles(0x02080B08);
                    // The word at 0x0219E1F4 is set to 2, and R0 still holds that address on
                    // return.
                    ctx.R0 = 0x0219E1F4;
                    uint t4 = 0x2;
                    ctx.N = t4 >> 31 != 0;
                    ctx.Z = t4 == 0;
                    ctx.R1 = t4;
                    Write32(ctx.R0, ctx.R1);
                    // Pops R4–R6 and takes the PC from the saved R14 slot at SP+0xC, then moves SP
                    // up by 0x10.
                    uint now = ctx.R13;
                    uint ea = now;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(ea);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(ea + 0x4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(ea + 0x8);
                    pc = NTRModern.ARM9.Memory.Read32(ea + 0xC);
                    Cycles -= SequentialSaving(ea, 4, false);
                    ctx.R13 = now + 0x10;
                    Cycles += JumpCycles(pc, (pc & 1u) != 0u);
                    // A return to the caller jumps past the error and indirect-jump handling. A
                    // popped PC at one of the three block starts re-enters that block.
                    if ((pc & ~1u) == ret) goto _loop_BB11;
                    switch (pc & ~1u) {
                        case 0x02080A70: goto _BB6;
                        case 0x02080A8E: goto _BB8;
                        case 0x02080AA4: goto _BB10;
                    }
                } while (false);
                // Only addresses from 0x02080A56 through 0x02080B0B that matched no block raise
                // JumpError. Anything else leaves through IndirectJump and TailJump.
                if ((pc & ~1u) - 0x02080A56u < 0xB6) throw JumpError("FUN_02080A54", 0x02080AF0, pc);
                uint outerRet = ctx.R14;
                IndirectJump(ctx, pc);
                TailJump(ctx, outerRet, ret);
            _loop_BB11:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF); // mode from R14
            }
        }
    }
}
