namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Recomp = LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
	
	public static partial class Original
	{
    /// <summary>
    /// Builds the object's header word at +0x3C from register and stack arguments, fills its
    /// sub-entry table starting at offset 0, then passes the object to FUN_0202620C. r0 is the
    /// object, r1 is the value handed to FUN_02026200 for every entry, r2 is an option flag set,
    /// and the low 3 bits of r3 go into header bits 2-4.
    /// </summary>
    public static void FUN_020265C0(RecompContext ctx)
    {
        Recomp.NoteEntry(0x020265c0u);
        // The caller's return address without the Thumb bit. The epilogue compares the popped
        // return address against it to tell a plain return from a jump elsewhere.
        uint _fn_base = ctx.R14 & ~1u;
        // After an interruption, execution re-enters here and jumps straight to the block recorded
        // for the pending address. The prologue is skipped, so the saved registers and the stack
        // frame must already be in place.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02026646u)) goto block_1;
            if (Recomp.TakePendingResume(0x02026650u)) goto block_2;
            if (Recomp.TakePendingResume(0x02026656u)) goto block_3;
            if (Recomp.TakePendingResume(0x02026666u)) goto block_4;
            if (Recomp.TakePendingResume(0x02026678u)) goto block_5;
            if (Recomp.TakePendingResume(0x02026680u)) goto block_6;
            if (Recomp.TakePendingResume(0x02026690u)) goto block_7;
            if (Recomp.TakePendingResume(0x02026692u)) goto block_8;
            if (Recomp.TakePendingResume(0x020266a4u)) goto block_9;
            if (Recomp.TakePendingResume(0x020266acu)) goto block_10;
            if (Recomp.TakePendingResume(0x020266b6u)) goto block_11;
            if (Recomp.TakePendingResume(0x020266b8u)) goto block_12;
            if (Recomp.TakePendingResume(0x020266d4u)) goto block_13;
            if (Recomp.TakePendingResume(0x020266dau)) goto block_14;
            if (Recomp.TakePendingResume(0x020266e0u)) goto block_15;
            if (Recomp.TakePendingResume(0x020266eau)) goto block_16;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020265c0u, 16, true) + CPUTiming.FetchCycles(0x020265e0u, 16, true) + CPUTiming.FetchCycles(0x02026600u, 16, true) + CPUTiming.FetchCycles(0x02026620u, 8, true);
        Recomp.NoteBlock(ctx, 0x020265c0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020265c0u);
        // push {r3, r4, r5, r6, r7, lr}
        {
            uint _sp = ctx.R13;
            uint _a  = _sp - 24;
            Memory.Write32(_a    , ctx.R3);
            Memory.Write32(_a + 4, ctx.R4);
            Memory.Write32(_a + 8, ctx.R5);
            Memory.Write32(_a + 12, ctx.R6);
            Memory.Write32(_a + 16, ctx.R7);
            Memory.Write32(_a + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 6, true);
            // After this 24-byte frame, the caller's stack arguments start at sp+24. They are used
            // at +0 (header bits 17-20), +4 (stored at +0x34), +8 (bits 5-6), +12 and +16 (signed
            // halves at +0x38 and +0x3A), +20 (bits 0-1) and +24 (bits 7-9).
            ctx.R13 = _sp - 24;
        }
        //  0x020265C2:     mov r5, r0
        ctx.R5 = ctx.R0;
        //  0x020265C4:     str r1, [r13]
        Memory.Write32(ctx.R13, ctx.R1);
        //  0x020265C6:     mov r1, r2
        ctx.R1 = ctx.R2;
        //  0x020265C8:     lsl r3, r3, #0x1d
        ctx.R3 = ctx.R3 << 29;
        //  0x020265CA:     ldr r2, [r5, #0x3c]
        ctx.R2 = Loads.Word(ctx.R5 + 60);
        //  0x020265CC:     mov r6, #0x1c
        ctx.R6 = 28;
        //  0x020265CE:     bic r2, r6
        ctx.R2 = ctx.R2 & ~ctx.R6;
        //  0x020265D0:     lsr r3, r3, #0x1b
        ctx.R3 = ctx.R3 >> 27;
        //  0x020265D2:     orr r3, r2
        ctx.R3 = ctx.R3 | ctx.R2;
        // Charges the read of the literal-pool constant that the next load uses. Every literal
        // load below has a matching charge. Next, the low 4 bits of the stack argument at sp+24
        // replace header bits 17-20 (mask 0xFFE1FFFF).
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266ECu);
        //  0x020265D4:     ldr r2, [pc, #0x14]  ; =0xFFE1FFFF
        ctx.R2 = 0xFFE1FFFFU;
        //  0x020265D6:     ldr r4, [r13, #0x18]
        ctx.R4 = Loads.Word(ctx.R13 + 24);
        //  0x020265D8:     and r3, r2
        ctx.R3 = ctx.R3 & ctx.R2;
        //  0x020265DA:     lsl r2, r4, #0x1c
        ctx.R2 = ctx.R4 << 28;
        //  0x020265DC:     lsr r2, r2, #0xb
        ctx.R2 = ctx.R2 >> 11;
        //  0x020265DE:     orr r2, r3
        ctx.R2 = ctx.R2 | ctx.R3;
        //  0x020265E0:     str r2, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R2);
        //  0x020265E2:     mov r3, #0x60
        ctx.R3 = 96;
        //  0x020265E4:     bic r2, r3
        ctx.R2 = ctx.R2 & ~ctx.R3;
        //  0x020265E6:     add r7, r13, #0x18
        ctx.R7 = ctx.R13 + 24;
        //  0x020265E8:     ldrh r3, [r7, #8]
        ctx.R3 = Loads.Halfword(ctx.R7 + 8);
        //  0x020265EA:     mov r6, r2
        ctx.R6 = ctx.R2;
        //  0x020265EC:     mov r2, #0xc
        ctx.R2 = 12;
        //  0x020265EE:     lsl r3, r3, #0x1e
        ctx.R3 = ctx.R3 << 30;
        //  0x020265F0:     lsr r3, r3, #0x19
        ctx.R3 = ctx.R3 >> 25;
        //  0x020265F2:     orr r6, r3
        ctx.R6 = ctx.R6 | ctx.R3;
        //  0x020265F4:     str r6, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R6);
        //  0x020265F6:     ldrsh r2, [r7, r2]
        ctx.R2 = Loads.SignedHalfword(ctx.R7 + ctx.R2);
        //  0x020265F8:     add r0, #0x3c
        ctx.R0 = ctx.R0 + 60;
        //  0x020265FA:     strh r2, [r5, #0x38]
        Memory.Write16(ctx.R5 + 56, (ushort)(ctx.R2));
        //  0x020265FC:     mov r2, #0x10
        ctx.R2 = 16;
        //  0x020265FE:     ldrsh r2, [r7, r2]
        ctx.R2 = Loads.SignedHalfword(ctx.R7 + ctx.R2);
        //  0x02026600:     strh r2, [r5, #0x3a]
        Memory.Write16(ctx.R5 + 58, (ushort)(ctx.R2));
        //  0x02026602:     ldr r2, [r13, #0x1c]
        ctx.R2 = Loads.Word(ctx.R13 + 28);
        //  0x02026604:     str r2, [r5, #0x34]
        Memory.Write32(ctx.R5 + 52, ctx.R2);
        //  0x02026606:     mov r2, #3
        ctx.R2 = 3;
        //  0x02026608:     bic r6, r2
        ctx.R6 = ctx.R6 & ~ctx.R2;
        //  0x0202660A:     ldrb r3, [r7, #0x14]
        ctx.R3 = Memory.Read8(ctx.R7 + 20);
        //  0x0202660C:     mov r2, #3
        ctx.R2 = 3;
        //  0x0202660E:     and r2, r3
        ctx.R2 = ctx.R2 & ctx.R3;
        //  0x02026610:     mov r3, #0x10
        ctx.R3 = 16;
        //  0x02026612:     orr r2, r6
        ctx.R2 = ctx.R2 | ctx.R6;
        //  0x02026614:     lsl r3, r3, #6
        ctx.R3 = ctx.R3 << 6;
        //  0x02026616:     orr r3, r2
        ctx.R3 = ctx.R3 | ctx.R2;
        // At this point bits 0-1 come from the byte argument and bit 10 is forced on (0x10 << 6 =
        // 0x400). The next mask, 0xFFFFFC7F, clears only bits 7-9, so bit 10 survives while the
        // halfword argument fills bits 7-9.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266F0u);
        //  0x02026618:     ldr r2, [pc, #0xd4]  ; =0xFFFFFC7F
        ctx.R2 = 0xFFFFFC7FU;
        //  0x0202661A:     str r3, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R3);
        //  0x0202661C:     and r2, r3
        ctx.R2 = ctx.R2 & ctx.R3;
        //  0x0202661E:     ldrh r3, [r7, #0x18]
        ctx.R3 = Loads.Halfword(ctx.R7 + 24);
        //  0x02026620:     mov r6, r1
        ctx.R6 = ctx.R1;
        //  0x02026622:     lsl r3, r3, #0x1d
        ctx.R3 = ctx.R3 << 29;
        //  0x02026624:     lsr r3, r3, #0x16
        ctx.R3 = ctx.R3 >> 22;
        //  0x02026626:     orr r2, r3
        ctx.R2 = ctx.R2 | ctx.R3;
        //  0x02026628:     mov r3, #1
        ctx.R3 = 1;
        //  0x0202662A:     str r2, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R2);
        //  0x0202662C:     tst r6, r3
        ctx.Z = (ctx.R6 & ctx.R3) == 0;
        //  0x0202662E:     beq 0x02026650
        if (ctx.Z) {
            // Flag bit 0 clear leaves r4 as the raw stack argument, not the 4-bit field. That raw
            // value becomes the starting entry count.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026650u, true);
            goto block_2;
        }
        // Flag bit 0 set turns on header bit 13 and raises the bits 17-20 field to at least 3.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026620u, 5, true);
        //  0x02026630:     lsl r3, r3, #0xd
        ctx.R3 = ctx.R3 << 13;
        //  0x02026632:     orr r3, r2
        ctx.R3 = ctx.R3 | ctx.R2;
        //  0x02026634:     str r3, [r0]
        Memory.Write32(ctx.R0, ctx.R3);
        //  0x02026636:     cmp r4, #3
        {
            // Only N and V are computed because bge needs nothing else. The test is signed, so a
            // negative stack argument also counts as below 3.
            uint lhs = ctx.R4;
            uint rhs = 3;
            uint rr = lhs - rhs;
            ctx.N = (rr >> 31) != 0;
            ctx.V = (((lhs ^ rhs) & (lhs ^ rr)) >> 31) != 0;
        }
        //  0x02026638:     bge 0x02026646
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026646u, true);
            goto block_1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026620u, 3, true) + CPUTiming.FetchCycles(0x02026640u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266ECu);
        //  0x0202663A:     ldr r2, [pc, #0xb0]  ; =0xFFE1FFFF
        ctx.R2 = 0xFFE1FFFFU;
        //  0x0202663C:     and r3, r2
        ctx.R3 = ctx.R3 & ctx.R2;
        //  0x0202663E:     mov r2, #3
        ctx.R2 = 3;
        //  0x02026640:     lsl r2, r2, #0x11
        ctx.R2 = ctx.R2 << 17;
        //  0x02026642:     orr r2, r3
        ctx.R2 = ctx.R2 | ctx.R3;
        //  0x02026644:     str r2, [r0]
        Memory.Write32(ctx.R0, ctx.R2);
        // With flag bit 0 set, the base entry count is the bits 17-20 field plus 1. For example, a
        // stack argument of 1 is raised to 3, giving 4 entries.
        block_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026640u, 5, true);
        //  0x02026646:     ldr r0, [r5, #0x3c]
        ctx.R0 = Loads.Word(ctx.R5 + 60);
        //  0x02026648:     lsl r0, r0, #0xb
        ctx.R0 = ctx.R0 << 11;
        //  0x0202664A:     lsr r0, r0, #0x1c
        ctx.R0 = ctx.R0 >> 28;
        //  0x0202664C:     add r4, r0, #1
        ctx.R4 = ctx.R0 + 1;
        //  0x0202664E:     b 0x02026656
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026656u, true);
        goto block_3;
        block_2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026640u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266F4u);
        //  0x02026650:     ldr r3, [pc, #0xa0]  ; =0xFFFFDFFF
        ctx.R3 = 0xFFFFDFFFU;
        //  0x02026652:     and r2, r3
        ctx.R2 = ctx.R2 & ctx.R3;
        //  0x02026654:     str r2, [r0]
        Memory.Write32(ctx.R0, ctx.R2);
        // Flag bits 1-2 select the value for header bits 11-12. Bit 1 gives 1 and takes priority.
        // Bit 2 alone gives 2. When neither is set the field is cleared and the count is
        // unchanged.
        block_3:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026640u, 3, true);
        //  0x02026656:     mov r0, #6
        ctx.R0 = 6;
        //  0x02026658:     tst r0, r1
        ctx.Z = (ctx.R0 & ctx.R1) == 0;
        //  0x0202665A:     beq 0x02026678
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026678u, true);
            goto block_5;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026640u, 2, true) + CPUTiming.FetchCycles(0x02026660u, 2, true);
        //  0x0202665C:     mov r0, #2
        ctx.R0 = 2;
        //  0x0202665E:     mov r2, r1
        ctx.R2 = ctx.R1;
        //  0x02026660:     tst r2, r0
        ctx.Z = (ctx.R2 & ctx.R0) == 0;
        //  0x02026662:     beq 0x02026666
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026666u, true);
            goto block_4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026660u, 1, true);
        //  0x02026664:     mov r0, #1
        ctx.R0 = 1;
        // Writes the chosen value into bits 11-12 (mask 0xFFFFE7FF) and adds one entry for this
        // option.
        block_4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026660u, 9, true);
        //  0x02026666:     ldr r3, [r5, #0x3c]
        ctx.R3 = Loads.Word(ctx.R5 + 60);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266F8u);
        //  0x02026668:     ldr r2, [pc, #0x8c]  ; =0xFFFFE7FF
        ctx.R2 = 0xFFFFE7FFU;
        //  0x0202666A:     lsl r0, r0, #0x1e
        ctx.R0 = ctx.R0 << 30;
        //  0x0202666C:     and r2, r3
        ctx.R2 = ctx.R2 & ctx.R3;
        //  0x0202666E:     lsr r0, r0, #0x13
        ctx.R0 = ctx.R0 >> 19;
        //  0x02026670:     orr r0, r2
        ctx.R0 = ctx.R0 | ctx.R2;
        //  0x02026672:     str r0, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R0);
        //  0x02026674:     add r4, #1
        ctx.R4 = ctx.R4 + 1;
        //  0x02026676:     b 0x02026680
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026680u, true);
        goto block_6;
        block_5:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026660u, 4, true);
        //  0x02026678:     ldr r2, [r5, #0x3c]
        ctx.R2 = Loads.Word(ctx.R5 + 60);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266F8u);
        //  0x0202667A:     ldr r0, [pc, #0x7c]  ; =0xFFFFE7FF
        ctx.R0 = 0xFFFFE7FFU;
        //  0x0202667C:     and r0, r2
        ctx.R0 = ctx.R0 & ctx.R2;
        //  0x0202667E:     str r0, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R0);
        // Same scheme for flag bits 3-4 into header bits 14-15: bit 3 gives 1 and takes priority,
        // bit 4 alone gives 2, and each case adds one entry.
        block_6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026680u, 3, true);
        //  0x02026680:     mov r0, #0x18
        ctx.R0 = 24;
        //  0x02026682:     tst r0, r1
        ctx.Z = (ctx.R0 & ctx.R1) == 0;
        //  0x02026684:     beq 0x020266a4
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020266A4u, true);
            goto block_9;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026680u, 3, true);
        //  0x02026686:     mov r0, #8
        ctx.R0 = 8;
        //  0x02026688:     tst r0, r1
        ctx.Z = (ctx.R0 & ctx.R1) == 0;
        //  0x0202668A:     beq 0x02026690
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026690u, true);
            goto block_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026680u, 2, true);
        //  0x0202668C:     mov r3, #1
        ctx.R3 = 1;
        //  0x0202668E:     b 0x02026692
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026692u, true);
        goto block_8;
        block_7:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026680u, 1, true);
        //  0x02026690:     mov r3, #2
        ctx.R3 = 2;
        block_8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026680u, 7, true) + CPUTiming.FetchCycles(0x020266A0u, 2, true);
        //  0x02026692:     ldr r2, [r5, #0x3c]
        ctx.R2 = Loads.Word(ctx.R5 + 60);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266FCu);
        //  0x02026694:     ldr r0, [pc, #0x64]  ; =0xFFFF3FFF
        ctx.R0 = 0xFFFF3FFFU;
        //  0x02026696:     add r4, #1
        ctx.R4 = ctx.R4 + 1;
        //  0x02026698:     and r2, r0
        ctx.R2 = ctx.R2 & ctx.R0;
        //  0x0202669A:     lsl r0, r3, #0x1e
        ctx.R0 = ctx.R3 << 30;
        //  0x0202669C:     lsr r0, r0, #0x10
        ctx.R0 = ctx.R0 >> 16;
        //  0x0202669E:     orr r0, r2
        ctx.R0 = ctx.R0 | ctx.R2;
        //  0x020266A0:     str r0, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R0);
        //  0x020266A2:     b 0x020266ac
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020266ACu, true);
        goto block_10;
        block_9:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266A0u, 4, true);
        //  0x020266A4:     ldr r2, [r5, #0x3c]
        ctx.R2 = Loads.Word(ctx.R5 + 60);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020266FCu);
        //  0x020266A6:     ldr r0, [pc, #0x54]  ; =0xFFFF3FFF
        ctx.R0 = 0xFFFF3FFFU;
        //  0x020266A8:     and r0, r2
        ctx.R0 = ctx.R0 & ctx.R2;
        //  0x020266AA:     str r0, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R0);
        // Flag bit 5 sets or clears header bit 16 and does not change the count. r6 is zeroed
        // below as the loop index.
        block_10:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266A0u, 3, true);
        //  0x020266AC:     mov r0, #0x20
        ctx.R0 = 32;
        //  0x020266AE:     tst r0, r1
        ctx.Z = (ctx.R0 & ctx.R1) == 0;
        //  0x020266B0:     beq 0x020266b6
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020266B6u, true);
            goto block_11;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266A0u, 2, true);
        //  0x020266B2:     mov r2, #1
        ctx.R2 = 1;
        //  0x020266B4:     b 0x020266b8
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020266B8u, true);
        goto block_12;
        block_11:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266A0u, 1, true);
        //  0x020266B6:     mov r2, #0
        ctx.R2 = 0;
        block_12:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266A0u, 4, true) + CPUTiming.FetchCycles(0x020266C0u, 10, true);
        //  0x020266B8:     ldr r1, [r5, #0x3c]
        ctx.R1 = Loads.Word(ctx.R5 + 60);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026700u);
        //  0x020266BA:     ldr r0, [pc, #0x44]  ; =0xFFFEFFFF
        ctx.R0 = 0xFFFEFFFFU;
        //  0x020266BC:     mov r6, #0
        ctx.R6 = 0;
        //  0x020266BE:     and r1, r0
        ctx.R1 = ctx.R1 & ctx.R0;
        //  0x020266C0:     lsl r0, r2, #0x1f
        ctx.R0 = ctx.R2 << 31;
        //  0x020266C2:     lsr r0, r0, #0xf
        ctx.R0 = ctx.R0 >> 15;
        //  0x020266C4:     orr r1, r0
        ctx.R1 = ctx.R1 | ctx.R0;
        // The final count goes into header bits 21-24, which keep only its low 4 bits. Example:
        // flags 0x0B with a stack argument of 3 give 4 + 1 + 1 = 6, stored as 6.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026704u);
        //  0x020266C6:     ldr r0, [pc, #0x3c]  ; =0xFE1FFFFF
        ctx.R0 = 0xFE1FFFFFU;
        //  0x020266C8:     and r1, r0
        ctx.R1 = ctx.R1 & ctx.R0;
        //  0x020266CA:     lsl r0, r4, #0x1c
        ctx.R0 = ctx.R4 << 28;
        //  0x020266CC:     lsr r0, r0, #0x7
        ctx.R0 = ctx.R0 >> 7;
        //  0x020266CE:     orr r0, r1
        ctx.R0 = ctx.R0 | ctx.R1;
        //  0x020266D0:     str r0, [r5, #0x3c]
        Memory.Write32(ctx.R5 + 60, ctx.R0);
        //  0x020266D2:     b 0x020266e0
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020266E0u, true);
        goto block_15;
        // Loop body. Each pass calls FUN_02026200 with the r1 value saved at [sp] and stores the
        // result at object + index*4. The value is reloaded every pass because r0 receives the
        // call's result and r1 is reused for the offset.
        block_13:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266C0u, 3, true);
        // A scheduler check at the loop head keeps pending events serviced on every pass, not only
        // once per call.
        Recomp.NoteBlock(ctx, 0x020266d4u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020266d4u);
        //  0x020266D4:     ldr r0, [r13]
        ctx.R0 = Loads.Word(ctx.R13);
        //  0x020266D6:     bl 0x02026200
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200u, true);
        // Return address with bit 0 set so the return stays in Thumb state. Block 14 is registered
        // as the resume point so an interrupted call continues with the store.
        ctx.R14 = 0x020266DBu;
        Recomp.PushActiveCall(0x020266dau);
        Funcs.FUN_02026200(ctx);
        Recomp.PopActiveCall();
        // If an unwind is in progress and this frame is not the resume target, leave at once. The
        // frame stays on the emulated stack for the resumed path.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020266dau)) return;
        block_14:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266C0u, 3, true);
        //  0x020266DA:     lsl r1, r6, #2
        ctx.R1 = ctx.R6 << 2;
        //  0x020266DC:     str r0, [r5, r1]
        Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
        //  0x020266DE:     add r6, #1
        ctx.R6 = ctx.R6 + 1;
        // Signed comparison. When the count is 0 or negative, nothing is filled and the object
        // goes straight to FUN_0202620C.
        block_15:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266E0u, 2, true);
        //  0x020266E0:     cmp r6, r4
        {
            uint lhs = ctx.R6;
            uint rhs = ctx.R4;
            uint rr = lhs - rhs;
            ctx.N = (rr >> 31) != 0;
            ctx.Z = rr == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (((lhs ^ rhs) & (lhs ^ rr)) >> 31) != 0;
        }
        //  0x020266E2:     blt 0x020266d4
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020266D4u, true);
            goto block_13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020266E0u, 3, true);
        //  0x020266E4:     add r0, r5, #0
        {
            // Passes the object to FUN_0202620C. The flag updates match the Thumb add-immediate
            // form.
            uint a = ctx.R5;
            uint b = 0;
            uint r = a + b;
            ctx.N = (r >> 31) != 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (((a ^ r) & (b ^ r)) >> 31) != 0;
            ctx.R0 = r;
        }
        //  0x020266E6:     bl 0x0202620c
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202620Cu, true);
        ctx.R14 = 0x020266EBu;
        Recomp.PushActiveCall(0x020266eau);
        Funcs.FUN_0202620C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020266eau)) return;
        // Block 16 is the resume point after FUN_0202620C. The extra cycle is charged for the pop
        // that loads pc.
        block_16:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020266E0u, 1, true);
        //  0x020266EA:     pop {r3, r4, r5, r6, r7, pc}
        {
            uint _sp  = ctx.R13;
            uint _ld  = _sp;
            ctx.R3 = Memory.Read32(_ld);
            ctx.R4 = Memory.Read32(_ld+4);
            ctx.R5 = Memory.Read32(_ld+8);
            ctx.R6 = Memory.Read32(_ld+12);
            ctx.R7 = Memory.Read32(_ld+16);
            uint _r = Memory.Read32(_ld+20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ld, 6, false);
            ctx.R13  = _sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r, (_r & 1u) != 0);
            // A popped address equal to the caller's return is an ordinary return. Any other
            // address is routed to one of this function's own blocks first.
            if ((_r & ~1u) != _fn_base) {
                switch (_r & ~1u) {
                    case 0x02026646: goto block_1;
                    case 0x02026650: goto block_2;
                    case 0x02026656: goto block_3;
                    case 0x02026666: goto block_4;
                    case 0x02026678: goto block_5;
                    case 0x02026680: goto block_6;
                    case 0x02026690: goto block_7;
                    case 0x02026692: goto block_8;
                    case 0x020266a4: goto block_9;
                    case 0x020266ac: goto block_10;
                    case 0x020266b6: goto block_11;
                    case 0x020266b8: goto block_12;
                    case 0x020266d4: goto block_13;
                    case 0x020266e0: goto block_15;
                }
                // The unsigned subtraction wraps addresses below 0x020265C2, so one compare covers
                // the body range 0x020265C2 to 0x02026707. A target inside that range that is not
                // a block entry cannot be resumed, so it raises an error.
                if ((_r & ~1u) - 0x020265c2u < 0x146u) throw Recomp.JumpError(nameof(FUN_020265C0), 0x020266eau, _r);
                // Targets outside the body run through IndirectJump, then TailJump returns toward
                // the caller's original return address.
                uint _nested = ctx.R14;
                Recomp.IndirectJump(ctx, _r);
                Recomp.TailJump(ctx, _nested, _fn_base);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the state after
            // return follows the Thumb bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_r & 1u) << 5), 0xFF);
        }
    }

    /// <summary>
    /// Keeps the argument in r4 across FUN_02026730, passes it to FUN_0205799C, and returns it in
    /// r0.
    /// </summary>
    public static void FUN_02026708(RecompContext ctx)
    {
        Recomp.NoteEntry(0x02026708u);
        uint _fn_base = ctx.R14 & ~1u;
        // The resume addresses are the instructions after each call, so an interrupted callee
        // continues from its call site without re-entering the prologue.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02026710u)) goto block_1;
            if (Recomp.TakePendingResume(0x02026716u)) goto block_2;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026700u, 4, true);
        Recomp.NoteBlock(ctx, 0x02026708u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02026708u);
        // push {r4, lr}
        {
            uint _sp = ctx.R13;
            uint _a  = _sp - 8;
            Memory.Write32(_a    , ctx.R4);
            Memory.Write32(_a + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, true);
            ctx.R13 = _sp - 8;
        }
        //  0x0202670A:     add r4, r0, #0
        {
            uint a = ctx.R0;
            uint b = 0;
            uint r = a + b;
            ctx.N = (r >> 31) != 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (((a ^ r) & (b ^ r)) >> 31) != 0;
            ctx.R4 = r;
        }
        //  0x0202670C:     bl 0x02026730
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026730u, true);
        ctx.R14 = 0x02026711u;
        Recomp.PushActiveCall(0x02026710u);
        Funcs.FUN_02026730(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026710u)) return;
        block_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02026700u, 3, true);
        //  0x02026710:     add r0, r4, #0
        {
            uint a = ctx.R4;
            uint b = 0;
            uint r = a + b;
            ctx.N = (r >> 31) != 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (((a ^ r) & (b ^ r)) >> 31) != 0;
            ctx.R0 = r;
        }
        //  0x02026712:     bl 0x0205799c
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
        ctx.R14 = 0x02026717u;
        Recomp.PushActiveCall(0x02026716u);
        Funcs.FUN_0205799C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026716u)) return;
        block_2:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02026700u, 2, true);
        //  0x02026716:     add r0, r4, #0
        {
            uint a = ctx.R4;
            uint b = 0;
            uint r = a + b;
            ctx.N = (r >> 31) != 0;
            ctx.Z = r == 0u;
            ctx.C = r < a;
            ctx.V = (((a ^ r) & (b ^ r)) >> 31) != 0;
            ctx.R0 = r;
        }
        //  0x02026718:     pop {r4, pc}
        {
            uint _sp  = ctx.R13;
            uint _ld  = _sp;
            ctx.R4 = Memory.Read32(_ld);
            uint _r = Memory.Read32(_ld+4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ld, 2, false);
            ctx.R13  = _sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_r, (_r & 1u) != 0);
            if ((_r & ~1u) != _fn_base) {
                // 0x0202670A + 0x10 covers the body after the push. Unsigned wraparound also
                // rejects addresses below it.
                if ((_r & ~1u) - 0x0202670au < 0x10u) throw Recomp.JumpError(nameof(FUN_02026708), 0x02026718u, _r);
                uint _nested = ctx.R14;
                Recomp.IndirectJump(ctx, _r);
                Recomp.TailJump(ctx, _nested, _fn_base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_r & 1u) << 5), 0xFF);
        }
    }
	
	}
}
