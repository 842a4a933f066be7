/*
 * Several Thumb routines run as C# against a RecompContext, with emulated memory and cycle
 * counting. Each one follows the same outline. It records entry, checks for a pending resume,
 * charges fetch cycles, services due scheduler events, and pushes registers onto the emulated
 * stack. It then does its work, pops the saved registers and checks the popped return address.
 * FUN_020CFE10 writes header fields into the object in R0 and passes it to FUN_020CFE38, which
 * unpacks a record addressed by R1 into register and stack arguments for FUN_020CFE74.
 * FUN_020CFDC4 calls FUN_020CF4CC only when two fields of its object allow it. Every call is
 * wrapped in PushActiveCall and PopActiveCall, followed by an unwinding check.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
#pragma warning disable
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Entry: 020CFDC4  Size: 74  Thumb
            public static void FUN_020CFDC4(RecompContext ctx) {
                NoteEntry(0x020CFDC4);
                // The Thumb bit is stripped so the address can be compared with the popped PC in
                // the epilogue; any mismatch there is treated as a non-returning jump.
                uint return_address = (uint)ctx.R14 & 0xFFFFFFFE;
                // On a resumed run, control jumps straight to the label whose return address
                // matches: 0x020CFE02 continues after the FUN_020CF4CC call, and 0x020CFE0A
                // continues at the shared exit.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020CFE02)) goto L0;
                    if (TakePendingResume(0x020CFE0A)) goto L1;
                }
                // Fetch cycles for the block are charged before it runs, so HandleEvents fires as
                // soon as the running count reaches Scheduler.NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFDC0, 8, true);
                NoteBlock(ctx, 0x020CFDC4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFDC4);
                uint sp_top = ctx.R13;
                // This is PUSH {R3,R4,LR}, with the lowest register at the lowest address;
                // SequentialSaving then credits back cycles for the consecutive word accesses.
                uint sp = sp_top - 12;
                Write32(sp + 0, (uint)ctx.R3);
                Write32(sp + 4, (uint)ctx.R4);
                Write32(sp + 8, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 3, true);
                ctx.R13 = sp_top - 12;
                // The extra 12 bytes are an outgoing argument area, making a 24-byte frame: sp+0
                // to sp+8 hold stack arguments for FUN_020CF4CC, and the saved R3, R4 and LR sit
                // at sp+12 to sp+20.
                ctx.R13 = ctx.R13 - 12; // SUB   SP, SP, 0xC
                ctx.R4 = ctx.R0;        // MOV   R4, R0
                ctx.R0 = 8;             // MOV   R0, 0x8
                ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0); // LDRSH R1, [R4,R0]
                // 8 minus 9 wraps to 0xFFFFFFFF, which is -1 for the signed compare that follows.
                ctx.R0 = ctx.R0 - 9;    // SUB   R0, R0, 0x9
                uint cmp_lhs = ctx.R1;  // CMP   R1, R0
                uint cmp_rhs = ctx.R0;
                uint cmp_result = cmp_lhs - cmp_rhs;
                ctx.N = (int)cmp_result < 0;
                ctx.Z = cmp_result == 0;
                ctx.C = cmp_lhs >= cmp_rhs;
                ctx.V = (int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_result)) < 0;
                // For example, a halfword 0xFFFF at R4+8 sign-extends to 0xFFFFFFFF, equals R0 and
                // sets Z, so the call and the flag clear are both skipped.
                if (ctx.Z) {            // BEQ   0x38
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFE0A, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFDC0, 4, true);
                ctx.R0 = Halfword(ctx.R4 + 20); // LDRH  R0, [R4,0x14]
                // Shifting left 31 and then right 31 keeps only bit 0 of the halfword at R4+0x14:
                // 0x0007 gives 1 and goes on, while 0x0006 gives 0 and returns; C comes out false
                // because only bit 31 of the shifted value can be set.
                ctx.R0 = ctx.R0 << 31;  // LSL   R0, R0, 0x1F
                uint lsr_result = ctx.R0 >> 31; // LSR   R0, R0, 0x1F
                ctx.N = (int)lsr_result < 0;
                ctx.Z = lsr_result == 0;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = lsr_result;
                if (ctx.Z) {            // BEQ   0x38
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFE0A, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFDC0, 2, true) + CPUTiming.FetchCycles(0x020CFDE0, 16, true) + CPUTiming.FetchCycles(0x020CFE00, 1, true);
                ctx.R2 = 0x12;          // MOV   R2, 0x12
                ctx.R0 = 0xC;           // MOV   R0, 0xC
                ctx.R2 = SignedHalfword(ctx.R4 + ctx.R2); // LDRSH R2, [R4,R2]
                ctx.R0 = SignedHalfword(ctx.R4 + ctx.R0); // LDRSH R0, [R4,R0]
                ctx.R3 = 0;             // MOV   R3, 0x0
                // R1 still holds the halfword from R4+8 loaded before the compare.
                uint add_lhs = ctx.R1;  // ADD   R1, R1, R2
                uint add_rhs = ctx.R2;
                uint add_result = add_lhs + add_rhs;
                ctx.C = add_result < add_lhs;
                ctx.V = (int)((add_lhs ^ add_result) & (add_rhs ^ add_result)) < 0;
                ctx.R1 = add_result;
                // Only the low 32 bits of the product are kept; for example, +8 = 5, +0x12 = 3 and
                // +0xC = 4 give 4 * (5 + 3) = 32.
                ctx.R1 = ctx.R0 * ctx.R1; // MUL   R1, R0, R1
                // The stack arguments are sp+0 = that product, sp+4 = halfword +0xA and sp+8 =
                // halfword +0xC; the register arguments become R0 = word +0x18, R1 = halfword
                // +0xE, R2 = halfword +0x10 and R3 = 0.
                Write32(ctx.R13 + 0, (uint)ctx.R1);
                ctx.R1 = 10; // 0xA     // MOV   R1, 0xA
                ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1); // LDRSH R1, [R4,R1]
                ctx.R2 = 16;            // MOV   R2, 0x10
                Write32(ctx.R13 + 4, (uint)ctx.R1);
                Write32(ctx.R13 + 8, (uint)ctx.R0);
                ctx.R1 = 14;            // MOV   R1, 0xE
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1); // LDRSH R1, [R4,R1]
                ctx.R2 = SignedHalfword(ctx.R4 + ctx.R2); // LDRSH R2, [R4,R2]
                ctx.R0 = Word(ctx.R4 + 24);   // LDR   R0, [R4,0x18]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF4CC, true);
                // Bit 0 of the link value marks a Thumb return; if the callee is unwinding and
                // cannot resume at 0x020CFE02, this function returns at once, leaving its frame in
                // place.
                ctx.R14 = 0x020CFE03;   // BL    sub_020CF4CC
                PushActiveCall(0x020CFE02);
                Funcs.FUN_020CF4CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CFE02)) return;
            L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE00, 4, true);
                // Clearing bit 0 of the halfword at R4+0x14 (0x0007 becomes 0x0006) makes the
                // check above skip the call until that bit is set again.
                ctx.R1 = Halfword(ctx.R4 + 20); // LDRH  R1, [R4,0x14]
                ctx.R0 = 0x1;           // MOV   R0, 0x1
                ctx.R1 = ctx.R1 & ~ctx.R0; // BIC   R1, R1, R0
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Write16(ctx.R4 + 20, (ushort)ctx.R1); // STRH  R1, [R4,0x14]
            L1: ;
                // L1 is the shared exit for both early branches and the normal path; the add drops
                // the 12-byte argument area so the POP reads the saved R3, R4 and PC.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE00, 2, true) + 1;     // POP   {R3,R4,PC}
                ctx.R13 = ctx.R13 + 12;
                uint sp2 = ctx.R13;
                uint loaded_pc; loaded_pc = Read32(sp2 + 8); ctx.R4 = Read32(sp2 + 4); ctx.R3 = Read32(sp2 + 0);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 3, false);
                ctx.R13 = sp2 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1) != 0);
                // A popped address inside this function (0x020CFDC6 to 0x020CFE0D) raises
                // JumpError, except for L1's own address, which re-runs the exit; any other
                // address is run through IndirectJump, and TailJump then completes the return to
                // the original caller.
                if ((loaded_pc & ~0x1u) != return_address) {
                    if ((loaded_pc & ~0x1u) == 0x020CFE0A) goto L1;
                    if ((loaded_pc & ~0x1u) - (uint)(0x020CFDC6) < (uint)(72)) throw JumpError("FUN_020CFDC4", 0x020CFE0C, loaded_pc);
                    uint return_address2 = ctx.R14;
                    IndirectJump(ctx, loaded_pc);
                    TailJump(ctx, return_address2, return_address);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is cleared and then reloaded from bit 0
                // of the return address, so a return address of 0x020CFE03 leaves Thumb state on.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ( ((uint)loaded_pc & 0x00000001U) << 5 ), 0xFF);
            }

            // Entry: 020CFE10  Size: 24  Thumb
            public static void FUN_020CFE10(RecompContext ctx) {
                // Writes 1 to the halfword at R0+6 and a constant word at R0+0, then calls
                // FUN_020CFE38 with R0 and the incoming R1 unchanged, and returns the same object
                // pointer in R0.
                NoteEntry(0x020CFE10);
                uint return_address = (uint)ctx.R14 & 0xFFFFFFFE;
                // The only resume point is the return from FUN_020CFE38; on a resume, the whole
                // prologue and body are skipped and only the epilogue runs.
                if (!HasPendingResume || !TakePendingResume(0x020CFE20)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE00, 8, true);
                    NoteBlock(ctx, 0x020CFE10);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFE10);
                    uint sp_top = ctx.R13;
                    uint sp = sp_top - 8;
                    Write32(sp + 0, (uint)ctx.R4);
                    Write32(sp + 4, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                    ctx.R13 = sp_top - 8;
                    ctx.R4 = ctx.R0;        // MOV   R4, R0
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R2 = 1;             // MOV   R2, 0x1
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0;
                    Write16(ctx.R4 + 6, (ushort)ctx.R2); // STRH  R2, [R4,0x6]
                    // The constant comes from the literal pool at 0x020CFE24, so the cost of a
                    // word read there is charged.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CFE24);
                    ctx.R2 = 0x021129C0;    // LDR   R2, =0x021129C0
                    Write32(ctx.R4 + 0, (uint)ctx.R2); // STR   R2, [R4,0x0]
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFE38, true);
                    ctx.R14 = 0x020CFE21;   // BL    sub_020CFE38
                    PushActiveCall(0x020CFE20);
                    Funcs.FUN_020CFE38(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020CFE20)) return;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE20, 2, true) + 1;     // POP   {R4,PC}
                // R0 is reloaded from R4, so the caller gets the object pointer back whatever
                // FUN_020CFE38 left in R0.
                ctx.R0 = ctx.R4;        // MOV   R0, R4
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                uint sp2 = ctx.R13;
                uint loaded_pc; loaded_pc = Read32(sp2 + 4); ctx.R4 = Read32(sp2 + 0);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                ctx.R13 = sp2 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1) != 0);
                if ((loaded_pc & ~0x1u) != return_address) {
                    // Popped addresses from 0x020CFE12 to 0x020CFE27 fall inside this function and
                    // raise JumpError.
                    if ((loaded_pc & ~0x1u) - (uint)(0x020CFE12) < (uint)(22)) throw JumpError("FUN_020CFE10", 0x020CFE22, loaded_pc);
                    uint return_address2 = ctx.R14;
                    IndirectJump(ctx, loaded_pc);
                    TailJump(ctx, return_address2, return_address);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ( ((uint)loaded_pc & 0x00000001U) << 5 ), 0xFF);
            }

            // Entry: 020CFE28  Size: 4  Thumb
            public static void FUN_020CFE28(RecompContext ctx) {
                // Returns to the caller through BX LR without touching the stack or any general
                // register; the Thumb bit is taken from bit 0 of R14.
                NoteEntry(0x020CFE28);
                uint return_address = (uint)ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE20, 1, true);
                NoteBlock(ctx, 0x020CFE28);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFE28);
                uint loaded_pc; loaded_pc = ctx.R14;     // BX    LR
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1) != 0);
                if ((loaded_pc & ~0x1u) != return_address) {
                    uint return_address2 = ctx.R14;
                    IndirectJump(ctx, loaded_pc);
                    TailJump(ctx, return_address2, return_address);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ( ((uint)ctx.R14 & 0x00000001U) << 5 ), 0xFF);
            }

            // Entry: 020CFE2C  Size: 12  Thumb
            public static void FUN_020CFE2C(RecompContext ctx) {
                // Saves R0 in R4, calls FUN_0205799C with R0 unchanged, and returns R4 in R0.
                NoteEntry(0x020CFE2C);
                uint return_address = (uint)ctx.R14 & 0xFFFFFFFE;
                // On a resume at 0x020CFE34, execution continues straight at the epilogue after
                // the FUN_0205799C call.
                if (!HasPendingResume || !TakePendingResume(0x020CFE34)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE20, 4, true);
                    NoteBlock(ctx, 0x020CFE2C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFE2C);
                    uint sp_top = ctx.R13;
                    uint sp = sp_top - 8;
                    Write32(sp + 0, (uint)ctx.R4);
                    Write32(sp + 4, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                    ctx.R13 = sp_top - 8;
                    ctx.R4 = ctx.R0;        // MOV   R4, R0
                    ctx.N = (int)ctx.R4 < 0;
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = false;
                    ctx.V = false;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                    ctx.R14 = 0x020CFE35;   // BL    sub_0205799C
                    PushActiveCall(0x020CFE34);
                    Funcs.FUN_0205799C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020CFE34)) return;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE20, 2, true) + 1;     // POP   {R4,PC}
                ctx.R0 = ctx.R4;        // MOV   R0, R4
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = false;
                ctx.V = false;
                uint sp2 = ctx.R13;
                uint loaded_pc; loaded_pc = Read32(sp2 + 4); ctx.R4 = Read32(sp2 + 0);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                ctx.R13 = sp2 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1) != 0);
                if ((loaded_pc & ~0x1u) != return_address) {
                    // Popped addresses from 0x020CFE2E to 0x020CFE37 fall inside this function and
                    // raise JumpError.
                    if ((loaded_pc & ~0x1u) - (uint)(0x020CFE2E) < (uint)(10)) throw JumpError("FUN_020CFE2C", 0x020CFE36, loaded_pc);
                    uint return_address2 = ctx.R14;
                    IndirectJump(ctx, loaded_pc);
                    TailJump(ctx, return_address2, return_address);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ( ((uint)loaded_pc & 0x00000001U) << 5 ), 0xFF);
            }

            // Entry: 020CFE38  Size: 60  Thumb
            public static void FUN_020CFE38(RecompContext ctx) {
                // Copies a field of the record at R1 into the object at R0, then forwards seven
                // values from that record to FUN_020CFE74 alongside the unchanged R0.
                NoteEntry(0x020CFE38);
                uint return_address = (uint)ctx.R14 & 0xFFFFFFFE;
                if (!HasPendingResume || !TakePendingResume(0x020CFE70)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE20, 4, true) + CPUTiming.FetchCycles(0x020CFE40, 16, true) + CPUTiming.FetchCycles(0x020CFE60, 8, true);
                    NoteBlock(ctx, 0x020CFE38);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CFE38);
                    uint sp_top = ctx.R13;
                    uint sp = sp_top - 8;
                    Write32(sp + 0, (uint)ctx.R3);
                    Write32(sp + 4, (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                    ctx.R13 = sp_top - 8;
                    // The frame is 8 bytes of saved R3 and LR plus a 16-byte area holding four
                    // outgoing stack arguments.
                    ctx.R13 = ctx.R13 - 16; // SUB   SP, SP, 0x10
                    // R3 takes over as the source pointer so that R1 can be reused for each loaded
                    // value.
                    ctx.R3 = ctx.R1;        // MOV   R3, R1
                    ctx.V = false;
                    ctx.R1 = Word(ctx.R3 + 4); // LDR   R1, [R3,0x4]
                    // Only the low 16 bits of the word at source+4 are stored, into the halfword
                    // at R0+4.
                    Write16(ctx.R0 + 4, (ushort)ctx.R1); // STRH  R1, [R0,0x4]
                    ctx.R1 = Word(ctx.R3 + 24); // LDR   R1, [R3,0x18]
                    // Shifting left 16 and then arithmetic-right 16 sign-extends the low halfword:
                    // 0x0001FFFE becomes 0xFFFE0000 and then 0xFFFFFFFE, which is -2.
                    ctx.R1 = ctx.R1 << 16;  // LSL   R1, R1, 0x10
                    ctx.R1 = (uint)((int)ctx.R1 >> 16); // ASR   R1, R1, 0x10
                    // The stack arguments are sp+0 = source+0x18, sp+4 = +0x1C and sp+8 = +0x10,
                    // each sign-extended from 16 bits, and sp+12 = the full word at +0x14.
                    Write32(ctx.R13 + 0, (uint)ctx.R1);
                    ctx.R1 = Word(ctx.R3 + 28); // LDR   R1, [R3,0x1C]
                    ctx.R1 = ctx.R1 << 16;  // LSL   R1, R1, 0x10
                    ctx.R1 = (uint)((int)ctx.R1 >> 16); // ASR   R1, R1, 0x10
                    Write32(ctx.R13 + 4, (uint)ctx.R1);
                    ctx.R1 = Word(ctx.R3 + 16); // LDR   R1, [R3,0x10]
                    ctx.R1 = ctx.R1 << 16;  // LSL   R1, R1, 0x10
                    ctx.R1 = (uint)((int)ctx.R1 >> 16); // ASR   R1, R1, 0x10
                    Write32(ctx.R13 + 8, (uint)ctx.R1);
                    ctx.R1 = Word(ctx.R3 + 20); // LDR   R1, [R3,0x14]
                    Write32(ctx.R13 + 12, (uint)ctx.R1);
                    // R3 is loaded last because it still holds the source pointer; R1 gets the
                    // full word at +0x24, while R2 (+0x8) and R3 (+0xC) are sign-extended from 16
                    // bits.
                    ctx.R2 = Word(ctx.R3 + 8); // LDR   R2, [R3,0x8]
                    ctx.R1 = Word(ctx.R3 + 36); // LDR   R1, [R3,0x24]
                    ctx.R3 = Word(ctx.R3 + 12); // LDR   R3, [R3,0xC]
                    ctx.R2 = ctx.R2 << 16;  // LSL   R2, R2, 0x10
                    ctx.R3 = ctx.R3 << 16;  // LSL   R3, R3, 0x10
                    ctx.R2 = (uint)((int)ctx.R2 >> 16); // ASR   R2, R2, 0x10
                    uint asr_result = (uint)((int)ctx.R3 >> 16); // ASR   R3, R3, 0x10
                    ctx.N = (int)asr_result < 0;
                    ctx.Z = asr_result == 0;
                    // R3 still holds the left-shifted value here, whose low 16 bits are zero, so C
                    // always comes out false.
                    ctx.C = (ctx.R3 & 0x8000) != 0;
                    ctx.R3 = asr_result;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFE74, true);
                    ctx.R14 = 0x020CFE71;   // BL    sub_020CFE74
                    PushActiveCall(0x020CFE70);
                    Funcs.FUN_020CFE74(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020CFE70)) return;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CFE60, 2, true) + 1;     // POP   {R3,PC}
                // The 16-byte argument area is dropped before the POP, so the POP reads the saved
                // R3 and PC.
                ctx.R13 = ctx.R13 + 16;
                uint sp2 = ctx.R13;
                uint loaded_pc; loaded_pc = Read32(sp2 + 4); ctx.R3 = Read32(sp2 + 0);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                ctx.R13 = sp2 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1) != 0);
                if ((loaded_pc & ~0x1u) != return_address) {
                    // Popped addresses from 0x020CFE3A to 0x020CFE73 fall inside this function and
                    // raise JumpError.
                    if ((loaded_pc & ~0x1u) - (uint)(0x020CFE3A) < (uint)(58)) throw JumpError("FUN_020CFE38", 0x020CFE72, loaded_pc);
                    uint return_address2 = ctx.R14;
                    IndirectJump(ctx, loaded_pc);
                    TailJump(ctx, return_address2, return_address);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ( ((uint)loaded_pc & 0x00000001U) << 5 ), 0xFF);
            }
        }

    }
}
