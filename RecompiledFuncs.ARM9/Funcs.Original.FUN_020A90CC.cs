/*
 * Runs one ARM Thumb routine against the CPU state in ctx. It reads and writes guest memory
 * through Memory and Word, and adds the cost of every fetch, load and branch to Scheduler.Cycles.
 * R0 and R1 are two guest structure addresses, kept in R5 and R4, and R2 is a guest address used
 * for an index check. The word at [R5+0x64] picks the path: 2 or 0 make one FUN_020B30B4 call and
 * return 0, while any other value fills the block at [R4+0x84], runs two counted call loops,
 * clears [R5+0x64] and returns 1. The labels double as resume points, so a pending resume can
 * start the body at one of them. The exit decodes the popped return address instead of just
 * returning.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive and the result leaves through ctx: R0 and R1 on entry, R2 for the index
        /// check only, and R0 as the result (0 or 1). On the normal exit R3 to R7 and R13 come back
        /// from the emulated stack.
        /// </summary>
        public static void FUN_020A90CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A90CC);
            // Holds the caller's return address with the Thumb bit cleared, taken before any BL
            // overwrites R14. The exit compares the popped target with it to tell a plain return
            // from a jump elsewhere.
            uint _RBase_FUN_020A90CC = ctx.R14 & ~1U;
            // Tests the resume addresses one by one; each is a block start or the address just
            // after a BL. The first one TakePendingResume accepts jumps to its label, skipping the
            // prologue and everything before that label. If none matches, execution starts from
            // the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A90DE)) goto L0;
                if (Recomp.TakePendingResume(0x020A90E2)) goto L1;
                if (Recomp.TakePendingResume(0x020A90E6)) goto L2;
                if (Recomp.TakePendingResume(0x020A90F0)) goto L3;
                if (Recomp.TakePendingResume(0x020A910C)) goto L4;
                if (Recomp.TakePendingResume(0x020A9118)) goto L5;
                if (Recomp.TakePendingResume(0x020A9128)) goto L6;
                if (Recomp.TakePendingResume(0x020A9148)) goto L7;
                if (Recomp.TakePendingResume(0x020A9188)) goto L8;
                if (Recomp.TakePendingResume(0x020A9198)) goto L9;
                if (Recomp.TakePendingResume(0x020A919E)) goto L10;
                if (Recomp.TakePendingResume(0x020A91A0)) goto L11;
                if (Recomp.TakePendingResume(0x020A91BC)) goto L12;
                if (Recomp.TakePendingResume(0x020A91C8)) goto L13;
                if (Recomp.TakePendingResume(0x020A91CC)) goto L14;
                if (Recomp.TakePendingResume(0x020A91E0)) goto L15;
                if (Recomp.TakePendingResume(0x020A91EA)) goto L16;
                if (Recomp.TakePendingResume(0x020A91EC)) goto L17;
                if (Recomp.TakePendingResume(0x020A9208)) goto L18;
                if (Recomp.TakePendingResume(0x020A920A)) goto L19;
            }
            // Adds the first block's fetch cost before it runs. HandleEvents is called only once
            // the cycle count reaches Scheduler.NextEvent, and it is given the address of the
            // block it interrupts.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90C0, 7, true);
            Recomp.NoteBlock(ctx, 0x020A90CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A90CC);
            // PUSH {R3, R4, R5, R6, R7, LR}
            uint _addr_1 = ctx.R13;
            // Full-descending push: the six registers go from SP-24 upward, lowest register at the
            // lowest address, so LR lands at SP-4. The POP at the end reads them back from the
            // same offsets.
            uint _addr_0 = _addr_1 - 24;
            Memory.Write32(_addr_0, ctx.R3);
            Memory.Write32(_addr_0+4, ctx.R4);
            Memory.Write32(_addr_0+8, ctx.R5);
            Memory.Write32(_addr_0+12, ctx.R6);
            Memory.Write32(_addr_0+16, ctx.R7);
            Memory.Write32(_addr_0+20, ctx.R14);
            // The six stores form one burst, so the sequential saving for that burst is subtracted
            // from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_0, 6, true);
            // After this and the SUB below, the 16 bytes at SP hold locals. [SP] keeps the count
            // read from [R5+0x24], [SP+4] holds R5 + 0x58, and [SP+8]/[SP+0xC] hold a two-word
            // copy of what [R5+0x20] points to.
            ctx.R13 = _addr_1 - 24;
            // SUB R13, R13, #16
            ctx.R13 = ctx.R13 - 16;
            // MOV R5, R0
            ctx.R5 = ctx.R0;
            // LDR R0, [R5, #0x64]
            ctx.R0 = Word(ctx.R5 + 0x64);
            // MOV R4, R1
            ctx.R4 = ctx.R1;
            // CMP R0, #2
            uint r96 = ctx.R0 - 2U;
            // [R5+0x64] is the mode word: 2 falls through to the first FUN_020B30B4 setup, and any
            // other value goes to the zero test at L2. BNE reads only Z, so only Z is set.
            ctx.Z = r96 == 0;
            // BNE 0x020A90E6
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A90E6, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90C0, 2, true);
            // LDR R1, [PC, #...]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9210);
            // The PC-relative load is resolved to its constant here, while ReadWordCycles still
            // charges for reading the literal word at 0x020A9210.
            ctx.R1 = 0x02109D08;
            // ADDS R0, R4, #0
            uint p26 = ctx.R4;
            uint p27 = 0;
            // ADDS with zero acts as a flag-setting move: R0 gets R4 unchanged and N and Z follow
            // its value. C and V always end up clear, since adding 0 can neither carry nor
            // overflow.
            uint r97 = p26 + p27;
            ctx.N = (r97 & 0x8000_0000U) != 0;
            ctx.Z = r97 == 0;
            ctx.C = r97 < p26;
            ctx.V = (((p26 ^ r97) & (p27 ^ r97)) & 0x8000_0000U) != 0;
            ctx.R0 = r97;
            // Both early paths meet at L0 with R0 = R4. They differ only in R1: 0x02109D08 when
            // the mode is 2, 0x02109D20 when it is 0.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90C0, 1, true) + CPUTiming.FetchCycles(0x020A90E0, 1, true);
            Recomp.NoteBlock(ctx, 0x020A90DE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A90DE);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
            // BL 0x020B30B4
            ctx.R14 = 0x020A90E3;
            // Every BL below follows this pattern: the return address is pushed for the duration
            // of the call and popped afterwards.
            Recomp.PushActiveCall(0x020A90E2);
            Funcs.FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            // If the callee left Recomp unwinding and resuming at 0x020A90E2 fails, the method
            // returns here without the epilogue. The 40-byte frame and the saved registers stay on
            // the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A90E2)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90E0, 2, true);
            // MOVS R0, #0
            uint r = 0;
            // Both early paths return 0 and jump straight to the shared epilogue at L19, leaving
            // [R5+0x64] unchanged.
            ctx.N = (r & 0x8000_0000U) != 0;
            ctx.Z = r == 0;
            ctx.R0 = r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A920A, true);
            goto L19;
            // Reached for any mode other than 2. A zero mode loads the second literal and rejoins
            // L0; any nonzero value continues to the main work at L3.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90E0, 2, true);
            // CMP R0, #0
            uint p28 = ctx.R0;
            ctx.Z = p28 == 0;
            // BNE 0x020A90F0
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A90F0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90E0, 3, true);
                // ADDS R0, R4, #0
                uint p30 = ctx.R4;
                uint p31 = 0;
                uint r98 = p30 + p31;
                ctx.N = (r98 & 0x8000_0000U) != 0;
                ctx.Z = r98 == 0;
                ctx.C = r98 < p30;
                ctx.V = (((p30 ^ r98) & (p31 ^ r98)) & 0x8000_0000U) != 0;
                ctx.R0 = r98;
                // LDR R1, [PC, #...]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9214);
                ctx.R1 = 0x02109D20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A90DE, true);
                goto L0;
            }
            // [R5+0x24] is saved at [SP] because it is needed twice more: as the addend at L5 and
            // as the bound of the L17 loop.
            L3:
            // LDR R0, [R5, #0x24]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A90E0, 8, true) + CPUTiming.FetchCycles(0x020A9100, 4, true);
            ctx.R0 = Word(ctx.R5 + 0x24);
            // LDR R1, [R4, #0x18]
            ctx.R1 = Word(ctx.R4 + 0x18);
            // STR R0, [R13]
            Memory.Write32(ctx.R13, ctx.R0);
            // LDR R0, [R4, #0x28]
            ctx.R0 = Word(ctx.R4 + 0x28);
            // LSLS R0, R0, #3
            ctx.R0 = ctx.R0 << 3;
            // ADDS R0, R1, R0
            ctx.R0 = ctx.R1 + ctx.R0;
            // SUBS R1, R2, R0
            ctx.R1 = ctx.R2 - ctx.R0;
            // ASR R0, R1, #2
            ctx.R0 = (uint)((int)ctx.R1 >> 2);
            // LSRS R0, R0, #29
            ctx.R0 = ctx.R0 >> 29;
            // ADDS R0, R1, R0
            uint p46 = ctx.R1;
            // R1 is R2 minus the address of entry [R4+0x28] in the 8-byte-entry table at
            // [R4+0x18]. R0 is a rounding bias: ASR 2 then LSR 29 gives 7 for a negative R1 and 0
            // otherwise. The ASRS by 3 below is therefore a signed divide by 8 that truncates
            // toward zero. Example: R1 = -9 gives bias 7, and -2 >> 3 = -1; R1 = 20 gives bias 0
            // and 2.
            uint p47 = ctx.R0;
            uint r103 = p46 + p47;
            ctx.V = (((p46 ^ r103) & (p47 ^ r103)) & 0x8000_0000U) != 0;
            ctx.R0 = r103;
            // ASRS R7, R0, #3
            uint r104 = (uint)((int)ctx.R0 >> 3);
            ctx.N = (r104 & 0x8000_0000U) != 0;
            // ASRS sets C to the last bit shifted out, which for a shift of 3 is bit 2 of the
            // source.
            ctx.C = (ctx.R0 & 4u) != 0;
            ctx.R7 = r104;
            // BMI 0x020A910C
            if (ctx.N)
            {
                // A negative index goes straight to the FUN_0200DFC8 call at L4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A910C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9100, 2, true);
                // CMP R7, #0xFF
                uint p54 = ctx.R7;
                // Signed compare of the index with 255. C is set when there is no borrow, and V on
                // signed overflow. BLE is taken on Z or N != V, so any index from 0 to 255 skips
                // L4 and lands on L5.
                uint p55 = 255;
                uint r105 = p54 - p55;
                ctx.N = (r105 & 0x8000_0000U) != 0;
                ctx.Z = r105 == 0;
                ctx.C = p54 >= p55;
                ctx.V = (((p54 ^ p55) & (p54 ^ r105)) & 0x8000_0000U) != 0;
                // BLE 0x020A9118
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9118, true);
                    goto L5;
                }
            }
            // Reached only when the index lies outside 0..255. FUN_0200DFC8 gets three literal
            // addresses in R0 to R2 and 165 in R3, and execution then falls through to L5 as in
            // the in-range case.
            L4:
            // LDR R0, [PC, #...]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9100, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9218);
            ctx.R0 = 0x02109D3A;
            // LDR R1, [PC, #...]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A921C);
            ctx.R1 = 0x02109CA3;
            // LDR R2, [PC, #...]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9220);
            ctx.R2 = 0x02109C20;
            // MOVS R3, #165
            uint r106 = 165;
            ctx.N = (r106 & 0x8000_0000U) != 0;
            ctx.Z = r106 == 0;
            ctx.R3 = r106;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8, true);
            // BL 0x0200DFC8
            ctx.R14 = 0x020A9119;
            Recomp.PushActiveCall(0x020A9118);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9118)) return;
            // R2 becomes [R4+0x24] plus the count saved at [SP], replacing the caller's R2 that
            // fed the index check. R0 = R4 and R3 = 0 complete the FUN_020AFE0C arguments.
            L5:
            // LDR R1, [R4, #0x24]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9100, 4, true) + CPUTiming.FetchCycles(0x020A9120, 4, true);
            ctx.R1 = Word(ctx.R4 + 0x24);
            // LDR R2, [R13]
            ctx.R2 = Word(ctx.R13);
            // MOV R0, R4
            ctx.R0 = ctx.R4;
            // ADDS R2, R1, R2
            uint p65 = ctx.R1;
            uint p66 = ctx.R2;
            uint r107 = p65 + p66;
            ctx.C = r107 < p65;
            ctx.V = (((p65 ^ r107) & (p66 ^ r107)) & 0x8000_0000U) != 0;
            ctx.R2 = r107;
            // MOVS R3, #0
            ctx.R3 = 0;
            // MOVS R6, #0
            uint r109 = 0;
            // R6 is zeroed before the call and is next read as the counter of the L11 loop.
            ctx.N = (r109 & 0x8000_0000U) != 0;
            ctx.Z = r109 == 0;
            ctx.R6 = r109;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFE0C, true);
            // BL 0x020AFE0C
            ctx.R14 = 0x020A9129;
            Recomp.PushActiveCall(0x020A9128);
            Funcs.FUN_020AFE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9128)) return;
            // [R4+0x84] points to a block that this section fills. The pointer word is loaded
            // again from memory before each store, and R5 and R7 (the index from L3) go to block
            // offsets 0x10 and 0x20.
            L6:
            // LDR R0, [R4, #0x84]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9120, 12, true) + CPUTiming.FetchCycles(0x020A9140, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            ctx.R0 = Word(ctx.R0);
            // MOV R1, R5
            ctx.R1 = ctx.R5;
            // STR R5, [R0, #0x10]
            Memory.Write32(ctx.R0 + 0x10, ctx.R5);
            // LDR R0, [R4, #0x84]
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            ctx.R0 = Word(ctx.R0);
            // ADD R1, #0x34
            ctx.R1 = ctx.R1 + 0x34;
            // STR R7, [R0, #0x20]
            Memory.Write32(ctx.R0 + 0x20, ctx.R7);
            // LDR R0, [R4, #0x84]
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            ctx.R0 = Word(ctx.R0);
            // ADDS R0, #8
            uint p77 = ctx.R0;
            uint p78 = 8;
            uint r110 = p77 + p78;
            ctx.N = (r110 & 0x8000_0000U) != 0;
            ctx.Z = r110 == 0;
            ctx.C = r110 < p77;
            ctx.V = (((p77 ^ r110) & (p78 ^ r110)) & 0x8000_0000U) != 0;
            ctx.R0 = r110;
            // FUN_020A4174 gets the block address plus 8 in R0 and R5 + 0x34 in R1. The L17 loop
            // uses the same callee with other R0/R1 pairs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
            // BL 0x020A4174
            ctx.R14 = 0x020A9149;
            Recomp.PushActiveCall(0x020A9148);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9148)) return;
            // Copies five words from R5's structure into the block: offsets 0x2C, 0x30, 0x50, 0x40
            // and 0x54 go to block offsets 0, 4, 0x24, 0x14 and 0x28. Along the way R7 is set to
            // R4 + 0x78, the first argument of every FUN_020A9080 call in the loop.
            L7:
            // LDR R0, [R4, #0x84]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9140, 12, true) + CPUTiming.FetchCycles(0x020A9160, 16, true) + CPUTiming.FetchCycles(0x020A9180, 4, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            // LDR R1, [R5, #0x2C]
            ctx.R1 = Word(ctx.R5 + 0x2C);
            // LDR R0, [R0]
            ctx.R0 = Word(ctx.R0);
            // MOV R7, R4
            ctx.R7 = ctx.R4;
            // STR R1, [R0]
            Memory.Write32(ctx.R0, ctx.R1);
            // LDR R0, [R4, #0x84]
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            // LDR R1, [R5, #0x30]
            ctx.R1 = Word(ctx.R5 + 0x30);
            // LDR R0, [R0]
            ctx.R0 = Word(ctx.R0);
            // ADD R7, R7, #0x78
            ctx.R7 = ctx.R7 + 0x78;
            // STR R1, [R0, #4]
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            // LDR R0, [R4, #0x84]
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            // LDR R1, [R5, #0x50]
            ctx.R1 = Word(ctx.R5 + 0x50);
            // LDR R0, [R0]
            ctx.R0 = Word(ctx.R0);
            // STR R1, [R0, #0x24]
            Memory.Write32(ctx.R0 + 0x24, ctx.R1);
            // LDR R0, [R4, #0x84]
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            // LDR R1, [R5, #0x40]
            ctx.R1 = Word(ctx.R5 + 0x40);
            // LDR R0, [R0]
            ctx.R0 = Word(ctx.R0);
            // STR R1, [R0, #0x14]
            Memory.Write32(ctx.R0 + 0x14, ctx.R1);
            // LDR R0, [R4, #0x84]
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x84;
            // LDR R1, [R5, #0x54]
            ctx.R1 = Word(ctx.R5 + 0x54);
            // LDR R0, [R0]
            ctx.R0 = Word(ctx.R0);
            // STR R1, [R0, #0x28]
            Memory.Write32(ctx.R0 + 0x28, ctx.R1);
            // MOV R0, R5
            ctx.R0 = ctx.R5;
            // STR R0, [R13, #4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // ADD R0, #0x58
            ctx.R0 = ctx.R0 + 0x58;
            // STR R0, [R13, #4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // B 0x020A91A0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A91A0, true);
            // [SP+4] now holds R5 + 0x58, since the earlier store of R5 itself was overwritten.
            // The loop is entered at its test, so it runs zero times when [R5+0x40] is zero or
            // negative.
            goto L11;
            // Loop body: FUN_020A9080 gets R7 and [R5+0x58] + ([R5+0x5C] - 1) * 16. That address
            // does not depend on R6, but both words are read again on each pass. Example:
            // [R5+0x5C] = 3 gives offset 32.
            L8:
            // LDR R2, [R5, #0x5C]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9180, 8, true);
            // This is a backward-branch target, so the event check runs once per iteration.
            Recomp.NoteBlock(ctx, 0x020A9188);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9188);
            ctx.R2 = Word(ctx.R5 + 0x5C);
            // LDR R1, [R5, #0x58]
            ctx.R1 = Word(ctx.R5 + 0x58);
            // SUBS R2, R2, #1
            ctx.R2 = ctx.R2 - 1;
            // LSLS R2, R2, #4
            ctx.R2 = ctx.R2 << 4;
            // MOV R0, R7
            ctx.R0 = ctx.R7;
            // ADDS R1, R1, R2
            uint p103 = ctx.R1;
            uint p104 = ctx.R2;
            uint r113 = p103 + p104;
            ctx.N = (r113 & 0x8000_0000U) != 0;
            ctx.Z = r113 == 0;
            ctx.C = r113 < p103;
            ctx.V = (((p103 ^ r113) & (p104 ^ r113)) & 0x8000_0000U) != 0;
            ctx.R1 = r113;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9080, true);
            // BL 0x020A9080
            ctx.R14 = 0x020A9199;
            Recomp.PushActiveCall(0x020A9198);
            Funcs.FUN_020A9080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9198)) return;
            // The argument comes from the [SP+4] local, so every FUN_020A90C4 call receives the R5
            // + 0x58 stored before the loop.
            L9:
            // LDR R0, [R13, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9180, 3, true);
            ctx.R0 = Word(ctx.R13 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A90C4, true);
            // BL 0x020A90C4
            ctx.R14 = 0x020A919F;
            Recomp.PushActiveCall(0x020A919E);
            Funcs.FUN_020A90C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A919E)) return;
            L10:
            // ADDS R6, R6, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9180, 1, true);
            ctx.R6 = ctx.R6 + 1;
            // Loop test: the loop continues while R6 < [R5+0x40] as a signed comparison (BLT takes
            // N != V), and the bound is read again on each pass.
            L11:
            // LDR R0, [R5, #0x40]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91A0, 3, true);
            ctx.R0 = Word(ctx.R5 + 0x40);
            // CMP R6, R0
            uint p115 = ctx.R6;
            uint p116 = ctx.R0;
            uint r114 = p115 - p116;
            ctx.N = (r114 & 0x8000_0000U) != 0;
            ctx.V = (((p115 ^ p116) & (p115 ^ r114)) & 0x8000_0000U) != 0;
            // BLT 0x020A9188
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9188, true);
                goto L8;
            }
            // After the loop, the two words at the address held in [R5+0x20] are copied to [SP+8]
            // and [SP+0xC], and R1 points at that copy by default.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91A0, 9, true);
            // LDR R0, [R5, #0x20]
            ctx.R0 = Word(ctx.R5 + 0x20);
            // ADD R1, R13, #8
            ctx.R1 = ctx.R13 + 0x8;
            // LDR R3, [R0]
            ctx.R3 = Word(ctx.R0);
            // LDR R2, [R0, #4]
            ctx.R2 = Word(ctx.R0 + 0x4);
            // LDR R0, [PC, #...]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9224);
            // Only the first copied word is compared with this literal. When they are equal, R1
            // becomes the second word plus 0xC; otherwise R1 stays SP + 8.
            ctx.R0 = 0x08010000;
            // STR R3, [R13, #8]
            Memory.Write32(ctx.R13 + 0x8, ctx.R3);
            // STR R2, [R13, #0xC]
            Memory.Write32(ctx.R13 + 0xC, ctx.R2);
            // CMP R3, R0
            uint r115 = ctx.R3 - ctx.R0;
            ctx.Z = r115 == 0;
            // BNE 0x020A91BC
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A91BC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91A0, 2, true);
                // ADD R1, R2, #0xC
                ctx.R1 = ctx.R2;
                ctx.R1 = ctx.R1 + 0xC;
            }
            // R0 = [R4+0x18] + [R4+0x28] * 8, the same table entry that served as the base for the
            // index check at L3. FUN_020A4350 receives it together with the R1 chosen above.
            L12:
            // LDR R0, [R4, #0x28]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91A0, 2, true) + CPUTiming.FetchCycles(0x020A91C0, 4, true);
            ctx.R0 = Word(ctx.R4 + 0x28);
            // LDR R2, [R4, #0x18]
            ctx.R2 = Word(ctx.R4 + 0x18);
            // LSLS R0, R0, #3
            ctx.R0 = ctx.R0 << 3;
            // ADDS R0, R2, R0
            uint p130 = ctx.R2;
            uint p131 = ctx.R0;
            uint r117 = p130 + p131;
            ctx.N = (r117 & 0x8000_0000U) != 0;
            ctx.Z = r117 == 0;
            ctx.C = r117 < p130;
            ctx.V = (((p130 ^ r117) & (p131 ^ r117)) & 0x8000_0000U) != 0;
            ctx.R0 = r117;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4350, true);
            // BL 0x020A4350
            ctx.R14 = 0x020A91C9;
            Recomp.PushActiveCall(0x020A91C8);
            Funcs.FUN_020A4350(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A91C8)) return;
            // The second loop starts at 1: entry 0 went through FUN_020A4350, and entries 1 up to
            // the count at [SP] minus 1 go through FUN_020A4174.
            L13:
            // MOVS R6, #1
            // B 0x020A91EC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91C0, 2, true);
            ctx.R6 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A91EC, true);
            goto L17;
            // Each pass passes table entry [R4+0x28] + R6, at 8 bytes per entry, as R0 and
            // [R5+0x20] + R6 * 8 as R1. Example: [R4+0x28] = 10 and R6 = 2 give R0 = [R4+0x18] +
            // 96 and R1 = [R5+0x20] + 16.
            L14:
            // LDR R1, [R4, #0x28]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91C0, 10, true);
            Recomp.NoteBlock(ctx, 0x020A91CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A91CC);
            ctx.R1 = Word(ctx.R4 + 0x28);
            // LDR R0, [R4, #0x18]
            ctx.R0 = Word(ctx.R4 + 0x18);
            // ADDS R1, R1, R6
            ctx.R1 = ctx.R1 + ctx.R6;
            // LSLS R1, R1, #3
            ctx.R1 = ctx.R1 << 3;
            // ADDS R0, R0, R1
            ctx.R0 = ctx.R0 + ctx.R1;
            // LDR R1, [R5, #0x20]
            ctx.R1 = Word(ctx.R5 + 0x20);
            // LSLS R7, R6, #3
            ctx.R7 = ctx.R6 << 3;
            // ADDS R1, R1, R7
            uint p146 = ctx.R1;
            // R7 keeps R6 * 8 so that L15 can rebuild the same [R5+0x20] address after the first
            // call.
            uint p147 = ctx.R7;
            uint r123 = p146 + p147;
            ctx.N = (r123 & 0x8000_0000U) != 0;
            ctx.Z = r123 == 0;
            ctx.C = r123 < p146;
            ctx.V = (((p146 ^ r123) & (p147 ^ r123)) & 0x8000_0000U) != 0;
            ctx.R1 = r123;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
            // BL 0x020A4174
            ctx.R14 = 0x020A91E1;
            Recomp.PushActiveCall(0x020A91E0);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A91E0)) return;
            // FUN_020A4174 is called a second time with [R5+0x20] + R7 in R0 and a literal address
            // in R1.
            L15:
            // LDR R0, [R5, #0x20]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91E0, 5, true);
            ctx.R0 = Word(ctx.R5 + 0x20);
            // LDR R1, [PC, #...]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9228);
            ctx.R1 = 0x021A75F8;
            // ADDS R0, R0, R7
            uint p152 = ctx.R0;
            uint p153 = ctx.R7;
            uint r124 = p152 + p153;
            ctx.N = (r124 & 0x8000_0000U) != 0;
            ctx.Z = r124 == 0;
            ctx.C = r124 < p152;
            ctx.V = (((p152 ^ r124) & (p153 ^ r124)) & 0x8000_0000U) != 0;
            ctx.R0 = r124;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174, true);
            // BL 0x020A4174
            ctx.R14 = 0x020A91EB;
            Recomp.PushActiveCall(0x020A91EA);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A91EA)) return;
            L16:
            // ADDS R6, R6, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91E0, 1, true);
            ctx.R6 = ctx.R6 + 1;
            // Loop test: the loop continues while R6 < the count saved at [SP], signed. With a
            // count of 0 or 1 the body never runs.
            L17:
            // LDR R0, [R13]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91E0, 3, true);
            ctx.R0 = Word(ctx.R13);
            // CMP R6, R0
            uint p163 = ctx.R6;
            uint p164 = ctx.R0;
            uint r125 = p163 - p164;
            ctx.N = (r125 & 0x8000_0000U) != 0;
            ctx.V = (((p163 ^ p164) & (p163 ^ r125)) & 0x8000_0000U) != 0;
            // BLT 0x020A91CC
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A91CC, true);
                goto L14;
            }
            // Once both loops finish, the mode word [R5+0x64] is cleared. A later call with the
            // same R5 and an unchanged mode word takes the zero path at L2 and returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A91E0, 7, true);
            // MOVS R2, #0
            ctx.R2 = 0;
            // MOV R0, R4
            ctx.R0 = ctx.R4;
            // STR R2, [R5, #0x64]
            Memory.Write32(ctx.R5 + 0x64, ctx.R2);
            // ADD R0, #0x48
            ctx.R0 = ctx.R0 + 0x48;
            // LDRB R0, [R0]
            ctx.R0 = Memory.Read8(ctx.R0);
            // CMP R0, #0
            {
                // Z comes from the byte at R4 + 0x48. Only a nonzero byte leads to the
                // FUN_020AEFCC call, with R0 = R4 and R1 = 0x63 (99).
                uint p169 = ctx.R0;
                uint p170 = 0;
                uint r126 = p169 - p170;
                ctx.Z = r126 == 0;
                ctx.C = p169 >= p170;
                ctx.V = (((p169 ^ p170) & (p169 ^ r126)) & 0x8000_0000U) != 0;
            }
            // BEQ 0x020A9208
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9208, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9200, 4, true);
                // ADDS R0, R4, #0
                uint p172 = ctx.R4;
                uint p173 = 0;
                uint r127 = p172 + p173;
                ctx.C = r127 < p172;
                ctx.V = (((p172 ^ r127) & (p173 ^ r127)) & 0x8000_0000U) != 0;
                ctx.R0 = r127;
                // MOVS R1, #0x63
                uint r128 = 99;
                ctx.N = (r128 & 0x8000_0000U) != 0;
                ctx.Z = r128 == 0;
                ctx.R1 = r128;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AEFCC, true);
                // BL 0x020AEFCC
                ctx.R14 = 0x020A9209;
                Recomp.PushActiveCall(0x020A9208);
                Funcs.FUN_020AEFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9208)) return;
            }
            // Main-path result: R0 = 1, reached whether or not FUN_020AEFCC ran.
            L18:
            // MOVS R0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9200, 1, true);
            uint r129 = 1;
            ctx.N = (r129 & 0x8000_0000U) != 0;
            ctx.Z = r129 == 0;
            ctx.R0 = r129;
            // Shared epilogue for results 0 and 1. It frees the 16 bytes of locals, then pops R3
            // to R7 and takes the saved LR as the branch target.
            L19:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9200, 2, true);
            // ADD R13, #16
            ctx.R13 = ctx.R13 + 16;
            // POP {R3, R4, R5, R6, R7, PC}
            uint _addr_3 = ctx.R13;
            uint _addr_2 = _addr_3;
            ctx.R3 = Memory.Read32(_addr_2);
            ctx.R4 = Memory.Read32(_addr_2+4);
            ctx.R5 = Memory.Read32(_addr_2+8);
            ctx.R6 = Memory.Read32(_addr_2+12);
            ctx.R7 = Memory.Read32(_addr_2+16);
            // The saved LR is kept in _target rather than written to a register; the dispatch
            // below decides where control goes.
            uint _target = Memory.Read32(_addr_2+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_2, 6, false);
            ctx.R13 = _addr_3 + 24;
            // The branch cost depends on bit 0 of the popped address, which is its Thumb flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // The usual case: the popped address matches the return address recorded at entry, so
            // the method simply ends.
            if ((_target & ~1U) == _RBase_FUN_020A90CC) goto EoT;
            // Otherwise, a target that is one of this routine's block starts continues at the
            // matching label.
            switch (_target & ~1U)
            {
                case 0x020A90DE: goto L0;
                case 0x020A90E6: goto L2;
                case 0x020A90F0: goto L3;
                case 0x020A910C: goto L4;
                case 0x020A9118: goto L5;
                case 0x020A9188: goto L8;
                case 0x020A91A0: goto L11;
                case 0x020A91BC: goto L12;
                case 0x020A91CC: goto L14;
                case 0x020A91EC: goto L17;
                case 0x020A9208: goto L18;
                case 0x020A920A: goto L19;
            }
            // Subtracting the lower bound makes addresses below 0x020A90CE wrap to large values,
            // so one unsigned comparison tests 0x020A90CE to 0x020A922B. A target in that range
            // that is not a label throws JumpError.
            if ((_target & ~1U) - 0x020A90CEU < 350) throw Recomp.JumpError("FUN_020A90CC", 0x020A920C, _target);
            // Any other target goes to IndirectJump, and TailJump then gets the R14 read before
            // that call along with the entry return address.
            uint _RM = ctx.R14;
            Recomp.IndirectJump(ctx, _target);
            Recomp.TailJump(ctx, _RM, _RBase_FUN_020A90CC);
            // Sets CPSR bit 5, the Thumb state flag, from bit 0 of the popped address: the mask
            // 0xFFFFFFDF clears the bit and (_target & 1) << 5 puts it back. An odd target sets
            // it; an even one leaves it clear.
            EoT:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((_target & 1U) << 5), 255);
        }
    }
}
