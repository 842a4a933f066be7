/*
 * Emulates four ARM9 Thumb routines against a RecompContext register file, charging each fetch,
 * load and jump to the shared Cycles counter and running scheduler events once Cycles reaches
 * NextEvent. Three of the routines push registers onto the emulated stack and call other routines
 * through Funcs with R14 set to the call-site address plus one, which keeps the Thumb bit set.
 * After each call, an unwind in progress makes the routine return unless TryResumeAt accepts that
 * call site. When a routine is entered with a resume pending, it jumps straight to the label that
 * matches the site. FUN_02020114 and FUN_02020164 share the object passed in R0: they test and
 * clear bits 1 and 0 of its word at offset 44, and FUN_02020114 ends by calling FUN_02020164.
 * FUN_02020184 sets R1 to 1 and branches to the address of FUN_02020190, which fills a word table
 * from per-entry bytes and calls a function pointer held in the object.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
    // FUN_02020114 @ 0x02020114
    public static void FUN_02020114(RecompContext ctx) {
        NoteEntry(33685780);
        // The return address with bit 0 cleared; the epilogue compares the popped return address
        // against it to tell a plain return from any other jump.
        uint __target = ctx.R14 & 4294967294;
        if (HasPendingResume)
        {
            // Each resume address is a call site, and the label it jumps to holds the code that
            // follows that call, so a resumed routine picks up after the call that was unwound.
            if (TakePendingResume(33685808)) goto L_02020130;
            if (TakePendingResume(33685816)) goto L_02020138;
            if (TakePendingResume(33685824)) goto L_02020140;
            if (TakePendingResume(33685836)) goto L_0202014C;
            if (TakePendingResume(33685844)) goto L_02020154;
            if (TakePendingResume(33685850)) goto L_0202015A;
            if (TakePendingResume(33685856)) goto L_02020160;
        }
        Cycles += FetchCycles(33685760, 6, true);
        NoteBlock(ctx, 33685780);
        if (Cycles >= NextEvent) HandleEvents(ctx, 33685780);
        uint r13_1 = ctx.R13;
        // Pushes R3, R4, R5 and LR as one descending block of four words, lowest register at the
        // lowest address, before SP is lowered.
        uint __addr1 = (uint)(r13_1 - 16);
        Write32(__addr1, ctx.R3);
        Write32(__addr1 + 4, ctx.R4);
        Write32(__addr1 + 8, ctx.R5);
        Write32(__addr1 + 12, ctx.R14);
        Cycles += -SequentialSaving(__addr1, 4, true);
        ctx.R13 = r13_1 - 16u;
        uint const0_1 = ctx.R0;
        uint imm8_0 = 0u;
        // Adding 0 copies R0 into R4, which holds the object pointer for the whole routine; with a
        // zero operand the V computed here is always false.
        uint result3 = (uint)(const0_1 + imm8_0);
        ctx.V = ((~(const0_1 ^ imm8_0) & (const0_1 ^ result3)) & 0x80000000) != 0;
        ctx.R4 = result3;
        ctx.R0 = Word(ctx.R4 + 44);
        // Shifting left by 30 and then arithmetic-right by 31 isolates bit 1 of the word at offset
        // 44. For example, a word of 0x2 becomes 0x80000000 and then 0xFFFFFFFF, so Z is clear. A
        // word of 0x1 becomes 0x40000000 and then 0, so Z is set.
        ctx.R0 = ctx.R0 << 30;
        uint result14 = (uint)((int)ctx.R0 >> 31);
        ctx.Z = result14 == 0;
        // C takes the last bit shifted out, which is bit 30 of the shifted value and so bit 0 of
        // the original word.
        ctx.C = (ctx.R0 & 0x40000000) != 0;
        ctx.R0 = result14;
        // When bit 1 is clear, every call up to FUN_020059C0 is skipped and only FUN_02020164
        // runs.
        if (ctx.Z)
        {
            Cycles += JumpCycles(33685850, true);
            goto L_0202015A;
        }
        Cycles += 1 + FetchCycles(33685792, 8, true);
        ctx.R3 = Word(ctx.R4 + 72);
        ctx.R2 = 1;
        // R2 becomes 1 shifted left by the low byte of the word at offset 72. For example, a value
        // of 3 gives R2 = 8.
        uint result10 = LSL(ctx.R2, ctx.R3 & 0x000000FF);
        ctx.C = LSLCarry(ctx.R2, ctx.R3 & 0x000000FF, ctx.C);
        ctx.R2 = result10;
        ctx.R0 = Word(ctx.R4 + 76);
        ctx.R1 = 0;
        uint result11 = 0u + 0u;
        ctx.N = ((int)0u < 0);
        ctx.Z = 0u == 0;
        ctx.R3 = result11;
        Cycles += JumpCycles(33576228, true);
        // R14 is the return site 0x02020130 plus one for Thumb state; the same pattern is repeated
        // at every call.
        ctx.R14 = 33685809;
        PushActiveCall(33685808);
        Funcs.FUN_02005524(ctx);
        PopActiveCall();
        // While unwinding, execution continues past the call only if this site is the resume
        // point; otherwise the routine returns at once.
        if (IsUnwinding && !(TryResumeAt(33685808))) return;
        L_02020130:;

        Cycles += FetchCycles(33685792, 4, true);
        ctx.R0 = ctx.R4;
        uint const0_2 = ctx.R0;
        // (4+4)*1 = 8, so FUN_020090D8 receives the address R4 + 8.
        uint imm8_1 = (uint)((4 + 4) * 1);
        uint result4 = (uint)(const0_2 + imm8_1);
        ctx.N = ((int)result4 < 0);
        ctx.Z = result4 == 0;
        ctx.C = result4 < const0_2;
        ctx.V = ((~(const0_2 ^ imm8_1) & (const0_2 ^ result4)) & 0x80000000) != 0;
        ctx.R0 = result4;
        Cycles += JumpCycles(33591512, true);
        ctx.R14 = 33685817;
        PushActiveCall(33685816);
        Funcs.FUN_020090D8(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685816))) return;
        L_02020138:;

        Cycles += FetchCycles(33685792, 4, true);
        ctx.R0 = ctx.R4;
        uint const0_3 = ctx.R0;
        // (4+8)*2 = 24, so FUN_020090E8 receives the address R4 + 24.
        uint imm8_2 = (uint)((4 + 8) * 2);
        uint result5 = (uint)(const0_3 + imm8_2);
        ctx.N = ((int)result5 < 0);
        ctx.Z = result5 == 0;
        ctx.C = result5 < const0_3;
        ctx.V = ((~(const0_3 ^ imm8_2) & (const0_3 ^ result5)) & 0x80000000) != 0;
        ctx.R0 = result5;
        Cycles += JumpCycles(33591528, true);
        ctx.R14 = 33685825;
        PushActiveCall(33685824);
        Funcs.FUN_020090E8(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685824))) return;
        L_02020140:;

        Cycles += FetchCycles(33685824, 6, true);
        ctx.R1 = Word(ctx.R4 + 44);
        ctx.R0 = 2;
        // Clears bit 1 (mask 2) of the word at offset 44, the same bit tested on entry.
        uint result12 = ctx.R1 & ~ctx.R0;
        ctx.N = ((int)result12 < 0);
        ctx.Z = result12 == 0;
        ctx.R1 = result12;
        Write32(ctx.R4 + 44, ctx.R1);
        Cycles += JumpCycles(33577476, true);
        ctx.R14 = 33685837;
        PushActiveCall(33685836);
        Funcs.FUN_02005A04(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685836))) return;
        L_0202014C:;

        Cycles += FetchCycles(33685824, 4, true);
        uint const0_4 = ctx.R0;
        uint imm8_3 = 0u;
        uint result6 = (uint)(const0_4 + imm8_3);
        ctx.C = result6 < const0_4;
        ctx.V = ((~(const0_4 ^ imm8_3) & (const0_4 ^ result6)) & 0x80000000) != 0;
        // Keeps the value returned by FUN_02005A04 in R5 so it can be passed back in R0 to
        // FUN_020059C0 after FUN_020058B8 has run with R0 = 1.
        ctx.R5 = result6;
        ctx.R0 = 1;
        uint result13 = 1u + 0u;
        ctx.N = ((int)1u < 0);
        ctx.Z = 1u == 0;
        ctx.R0 = result13;
        Cycles += JumpCycles(33577144, true);
        ctx.R14 = 33685845;
        PushActiveCall(33685844);
        Funcs.FUN_020058B8(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685844))) return;
        L_02020154:;

        Cycles += FetchCycles(33685824, 3, true);
        uint const0_5 = ctx.R5;
        uint imm8_4 = 0u;
        uint result7 = (uint)(const0_5 + imm8_4);
        ctx.N = ((int)result7 < 0);
        ctx.Z = result7 == 0;
        ctx.C = result7 < const0_5;
        ctx.V = ((~(const0_5 ^ imm8_4) & (const0_5 ^ result7)) & 0x80000000) != 0;
        ctx.R0 = result7;
        Cycles += JumpCycles(33577408, true);
        ctx.R14 = 33685851;
        PushActiveCall(33685850);
        Funcs.FUN_020059C0(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685850))) return;
        L_0202015A:;

        Cycles += FetchCycles(33685824, 3, true);
        uint const0_6 = ctx.R4;
        uint imm8_5 = 0u;
        uint result8 = (uint)(const0_6 + imm8_5);
        ctx.N = ((int)result8 < 0);
        ctx.Z = result8 == 0;
        ctx.C = result8 < const0_6;
        ctx.V = ((~(const0_6 ^ imm8_5) & (const0_6 ^ result8)) & 0x80000000) != 0;
        ctx.R0 = result8;
        Cycles += JumpCycles(33685860, true);
        ctx.R14 = 33685857;
        PushActiveCall(33685856);
        Funcs.FUN_02020164(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685856))) return;
        L_02020160:;

        Cycles += 1 + FetchCycles(33685856, 1, true);
        uint r13_2 = ctx.R13;
        // Pops the four words pushed on entry, in the same order.
        uint __addr2 = r13_2;
        ctx.R3 = Read32(__addr2);
        ctx.R4 = Read32(__addr2 + 4);
        ctx.R5 = Read32(__addr2 + 8);
        uint r14_8 = Read32(__addr2 + 12);
        Cycles += -SequentialSaving(__addr2, 4, false);
        ctx.R13 = r13_2 + 16u;
        Cycles += JumpCycles(r14_8, (r14_8 & 1) != 0);
        if ((r14_8 & 4294967294) != __target)
        {
            // A popped return address equal to 0x0202015A re-enters this routine's own body at
            // that label rather than leaving.
            if ((r14_8 & 4294967294) == 33685850) goto L_0202015A;
            // Unsigned subtraction makes this true only for addresses from 0x02020116 up to
            // 0x02020161. A return address inside this routine's body that is not a known label
            // raises a JumpError; any other mismatch is handled as an indirect jump followed by a
            // tail jump.
            if ((r14_8 & 4294967294) - 33685782u < 76)
                throw JumpError("FUN_02020114", 33685856, r14_8);
            { uint __pc = ctx.R14; IndirectJump(ctx, r14_8); TailJump(ctx, __pc, __target); }
        }

        // Copies bit 0 of the return address into CPSR bit 5, so the Thumb state matches the
        // address returned to.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_8 & 1u) << 5), 0xFF);


    }

    // FUN_02020164 @ 0x02020164
    public static void FUN_02020164(RecompContext ctx) {
        NoteEntry(33685860);
        uint __target = ctx.R14 & 4294967294;
        if (HasPendingResume)
        {
            if (TakePendingResume(33685870)) goto L_0202016E;
            if (TakePendingResume(33685878)) goto L_02020176;
        }
        Cycles += FetchCycles(33685856, 5, true);
        NoteBlock(ctx, 33685860);
        if (Cycles >= NextEvent) HandleEvents(ctx, 33685860);
        uint r13_3 = ctx.R13;
        // Pushes R4 and LR as two words below SP.
        uint __addr3 = (uint)(r13_3 - 8);
        Write32(__addr3, ctx.R4);
        Write32(__addr3 + 4, ctx.R14);
        Cycles += -SequentialSaving(__addr3, 2, true);
        ctx.R13 = r13_3 - 8u;
        uint const0_7 = ctx.R0;
        uint imm8_6 = 0u;
        uint result15 = const0_7 + imm8_6;
        ctx.N = (int)result15 < 0;
        ctx.Z = result15 == 0;
        ctx.C = result15 < const0_7;
        ctx.V = ((~(const0_7 ^ imm8_6) & (const0_7 ^ result15)) & 0x80000000) != 0;
        // R4 keeps the object pointer across both calls; the word at offset 72 is the only
        // argument to FUN_0201F834.
        ctx.R4 = result15;
        ctx.R0 = Word(ctx.R4 + 72);
        Cycles += JumpCycles(33683508, true);
        ctx.R14 = 33685871;
        PushActiveCall(33685870);
        Funcs.FUN_0201F834(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685870))) return;
        L_0202016E:;

        Cycles += FetchCycles(33685856, 4, true);
        // Charges the literal-pool read that supplies the constant loaded into R0; FUN_0201AEB4
        // then receives that constant in R0 and the object in R1.
        Cycles += ReadWordCycles(33685888);
        ctx.R0 = 34732260;
        uint const0_8 = ctx.R4;
        uint imm8_7 = 0u;
        uint result2 = const0_8 + imm8_7;
        ctx.N = (int)result2 < 0;
        ctx.Z = result2 == 0;
        ctx.C = result2 < const0_8;
        ctx.V = ((~(const0_8 ^ imm8_7) & (const0_8 ^ result2)) & 0x80000000) != 0;
        ctx.R1 = result2;
        Cycles += JumpCycles(33664692, true);
        ctx.R14 = 33685879;
        PushActiveCall(33685878);
        Funcs.FUN_0201AEB4(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685878))) return;
        L_02020176:;

        Cycles += 1 + FetchCycles(33685856, 5, true);
        ctx.R1 = Word(ctx.R4 + 44);
        ctx.R0 = 1;
        // Clears bit 0 (mask 1) of the word at offset 44.
        uint result16 = ctx.R1 & ~ctx.R0;
        ctx.N = (int)result16 < 0;
        ctx.Z = result16 == 0;
        ctx.R1 = result16;
        Write32(ctx.R4 + 44, ctx.R1);
        uint r13_4 = ctx.R13;
        uint __addr4 = (uint)(r13_4 - 0 + 0);
        ctx.R4 = Read32(__addr4);
        uint r14_9 = Read32(__addr4 + 4);
        Cycles += -SequentialSaving(__addr4, 2, false);
        ctx.R13 = r13_4 + 8u;
        Cycles += JumpCycles(r14_9, (r14_9 & 1) != 0);
        if ((r14_9 & 4294967294) != __target)
        {
            // True only for return addresses from 0x02020166 up to 0x02020183, which fall inside
            // this routine's own body.
            if ((r14_9 & 4294967294) - 33685862u < 30)
                throw JumpError("FUN_02020164", 33685886, r14_9);
            { uint __pc = ctx.R14; IndirectJump(ctx, r14_9); TailJump(ctx, __pc, __target); }
        }

        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_9 & 1u) << 5), 0xFF);


    }

    // FUN_02020184 @ 0x02020184
    public static void FUN_02020184(RecompContext ctx) {
        NoteEntry(33685892);
        uint __target = ctx.R14 & 4294967294;
        Cycles += FetchCycles(33685888, 3, true);
        NoteBlock(ctx, 33685892);
        if (Cycles >= NextEvent) HandleEvents(ctx, 33685892);
        Cycles += ReadWordCycles(33685900);
        // The value is 0x02020190 plus one, so the branch below enters FUN_02020190 in Thumb state
        // with R1 = 1.
        ctx.R3 = 33685905;
        uint result21 = 1u;
        ctx.N = (int)result21 < 0;
        ctx.Z = result21 == 0;
        ctx.R1 = result21;
        uint r3_1 = ctx.R3;
        Cycles += JumpCycles(r3_1, (r3_1 & 1) != 0);
        // The branch target never equals a normal return address, so this routine always leaves
        // through IndirectJump and TailJump unless R3 matches the caller's return site.
        if ((r3_1 & 4294967294) != __target)
        {
            // Throws only if the target is 0x02020186 through 0x0202018F, which lie inside this
            // routine.
            if ((r3_1 & 4294967294) - 33685894u < 10)
                throw JumpError("FUN_02020184", 33685896, r3_1);
            { uint __pc = ctx.R14; IndirectJump(ctx, r3_1); TailJump(ctx, __pc, __target); }
        }

        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);


    }

    // FUN_02020190 @ 0x02020190
    public static void FUN_02020190(RecompContext ctx) {
        NoteEntry(33685904);
        uint __target = ctx.R14 & 4294967294;
        if (HasPendingResume)
        {
            if (TakePendingResume(33685920)) goto L_02020198;
            if (TakePendingResume(33685940)) goto L_020201A8;
            if (TakePendingResume(33685964)) goto L_020201BC;
            if (TakePendingResume(33685982)) goto L_020201D2;
            if (TakePendingResume(33685998)) goto L_020201E2;
        }
        Cycles += FetchCycles(33685888, 8, true);
        NoteBlock(ctx, 33685904);
        if (Cycles >= NextEvent) HandleEvents(ctx, 33685904);
        uint r13_5 = ctx.R13;
        uint __addr5 = (uint)(r13_5 - 20);
        Write32(__addr5, ctx.R4);
        Write32(__addr5 + 4, ctx.R5);
        Write32(__addr5 + 8, ctx.R6);
        Write32(__addr5 + 12, ctx.R7);
        Write32(__addr5 + 16, ctx.R14);
        Cycles += -SequentialSaving(__addr5, 5, true);
        ctx.R13 = r13_5 - 20u;
        // Reserves 12 more bytes of stack space: sp+0 and sp+4 carry the stack arguments for the
        // indirect call, and sp+8 holds the incoming R1 until that call.
        ctx.R13 = ctx.R13 - 12;
        uint const0_9 = ctx.R0;
        uint imm8_8 = 0u;
        uint result17 = const0_9 + imm8_8;
        ctx.N = (int)result17 < 0;
        ctx.Z = result17 == 0;
        ctx.C = result17 < const0_9;
        ctx.V = (int)(~(const0_9 ^ imm8_8) & (const0_9 ^ result17)) < 0;
        ctx.R4 = result17;

        Write32(ctx.R13 + 8, ctx.R1);
        ctx.R0 = Word(ctx.R4 + 48);
        ctx.R1 = Word(ctx.R4 + 52);
        // The second argument is false, so this jump is charged as a jump to a target outside
        // Thumb state.
        Cycles += JumpCycles(33654772, false);
        ctx.R14 = 33685921;
        PushActiveCall(33685920);
        Funcs.FUN_020187F4(ctx);
        PopActiveCall();
        if (IsUnwinding && !(TryResumeAt(33685920))) return;
        L_02020198:;

        Cycles += FetchCycles(33685920, 8, true);
        ctx.R7 = ctx.R0;
        ctx.R0 = Word(ctx.R4 + 64);
        ctx.R5 = ctx.R7;
        ctx.R1 = Word(ctx.R4 + 80);
        // R5 becomes the word at offset 64 times the value returned by FUN_020187F4, which is
        // called with the words at offsets 48 and 52. The loop adds this product to every table
        // entry.
        uint result1 = ctx.R0 * ctx.R5;

        ctx.R5 = result1;
        ctx.R6 = 0;
        uint const0_10 = ctx.R1;
        uint imm8_9 = 0u;
        uint result18 = const0_10 - imm8_9;
        ctx.N = (int)result18 < 0;
        ctx.Z = result18 == 0;
        ctx.V = (int)((const0_10 ^ imm8_9) & (const0_10 ^ result18)) < 0;
        // Signed less-than-or-equal test: a count of 0 sets Z, a negative count makes N differ
        // from V, and either case skips the loop.
        if (ctx.Z || ctx.N != ctx.V)
        {
            Cycles += JumpCycles(33685964, true);
            goto L_020201BC;
        }

        Cycles += FetchCycles(33685920, 2, true);
        Cycles += ReadWordCycles(33686004);
        ctx.R2 = 34732336;
        Cycles += ReadWordCycles(33686008);
        ctx.R0 = 34732272;

        L_020201A8:;

        // Top of the loop. The scheduler is checked on every pass, and a resume can re-enter here.
        Cycles += FetchCycles(33685920, 6, true) + FetchCycles(33685952, 6, true);
        NoteBlock(ctx, 33685940);
        if (Cycles >= NextEvent) HandleEvents(ctx, 33685940);
        // Reads the byte at R4 + 84 + i and scales it by 8 to index the table at R2. Only the
        // first word of each 8-byte entry is used. For example, a byte of 3 reads R2 + 24, and
        // that word plus R5 is stored at R0 + 4*i.
        ctx.R1 = ctx.R4 + ctx.R6;
        ctx.R1 = ctx.R1 + 84;
        ctx.R1 = Read8(ctx.R1);
        ctx.R1 = ctx.R1 << 3;
        ctx.R1 = Word(ctx.R2 + ctx.R1);
        ctx.R3 = ctx.R1 + ctx.R5;
        ctx.R1 = ctx.R6 << 2;
        Write32(ctx.R0 + ctx.R1, ctx.R3);
        // The count at offset 80 is reloaded on every pass, and the loop runs while i is less than
        // it, compared as signed values.
        ctx.R1 = Word(ctx.R4 + 80);
        ctx.R6 = ctx.R6 + 1;
        uint const0_11 = (uint)((uint)ctx.R6);
        uint imm8_10 = (uint)((uint)ctx.R1);
        uint result4 = const0_11 - imm8_10;
        ctx.N = ((int)result4 < 0);
        ctx.V = ((((uint)(const0_11 ^ imm8_10) & ((uint)(const0_11 ^ result4))) & 0x80000000) != 0);
        if (ctx.N != ctx.V)
        {
            Cycles += JumpCycles(33685940, true);
            goto L_020201A8;
        }

        L_020201BC:;

        Cycles += FetchCycles(33685952, 9, true);
        ctx.R0 = Word(ctx.R4 + 40);
        Cycles += ReadWordCycles(33686008);
        // R2 is the same base the loop wrote to, so the called function receives the filled table.
        ctx.R2 = 34732272;

        uint r13_6 = ctx.R13;
        Write32(r13_6, ctx.R0);
        ctx.R0 = Word(ctx.R4 + 60);
        uint const0_12 = ctx.R7;
        uint imm8_11 = 0u;
        uint result19 = const0_12 + imm8_11;
        ctx.N = (int)result19 < 0;
        ctx.Z = (result19 == 0x00000000);
        ctx.C = (result19 < const0_12);
        ctx.V = (~(const0_12 ^ imm8_11) & (const0_12 ^ result19) & 0x80000000) != 0;
        ctx.R3 = result19;

        Write32(ctx.R13 + 4, ctx.R0);
        // Call arguments: R0 is the R1 that was saved on entry, R1 is the count from offset 80 on
        // both paths, R2 is the table, R3 is the result of FUN_020187F4, and the stack holds the
        // words at offsets 40 and 60.
        ctx.R0 = Word(ctx.R13 + 8);
        ctx.R5 = Word(ctx.R4 + 56);
        uint r14_10 = ctx.R5;
        ctx.R14 = 33685983;
        Cycles += JumpCycles(r14_10, (r14_10 & 1) != 0);
        ctx.R14 = 33685983;
        // Calls through the function pointer stored at offset 56, which LookupFunc resolves.
        LookupFunc(r14_10)(ctx);
        if (IsUnwinding && !(TryResumeAt(33685982))) return;
        L_020201D2:;

        Cycles += FetchCycles(33685952, 1, true) + FetchCycles(33685984, 5, true);
        ctx.R0 = Word(ctx.R4 + 64);
        // Increments the index at offset 64 and wraps it to 0 once it reaches the word at offset
        // 52. For example, with a limit of 3, an index of 2 becomes 3, fails the signed less-than
        // test, and is reset to 0.
        ctx.R1 = ctx.R0 + 1;
        ctx.R0 = Word(ctx.R4 + 52);
        Write32(ctx.R4 + 64, ctx.R1);
        uint const0_13 = (uint)((uint)ctx.R1);
        uint imm8_12 = (uint)((uint)ctx.R0);
        uint result20 = const0_13 - imm8_12;
        ctx.N = ((int)result20 < 0);
        ctx.Z = result20 == 0;
        ctx.C = const0_13 >= imm8_12;
        ctx.V = ((((uint)(const0_13 ^ imm8_12) & ((uint)(const0_13 ^ result20))) & 0x80000000) != 0);
        if (ctx.N != ctx.V)
        {
            Cycles += JumpCycles(33685998, true);
            goto L_020201E2;
        }

        Cycles += FetchCycles(33685984, 2, true);
        uint const0_14 = 0u;
        uint imm8_13 = 0u;
        uint result5 = const0_14 + imm8_13;
        ctx.N = (int)result5 < 0;
        ctx.Z = (result5 == 0x00000000);
        ctx.R0 = result5;



        Write32(ctx.R4 + 64, ctx.R0);
        L_020201E2:;

        Cycles += 1 + FetchCycles(33685984, 2, true);
        // Skips the 12 bytes of local space before popping R4 to R7 and LR.
        uint r13_7 = (uint)(ctx.R13 + (8 + 4));
        uint __addr6 = r13_7;
        ctx.R4 = Read32(__addr6);
        ctx.R5 = Read32(__addr6 + 4);
        ctx.R6 = Read32(__addr6 + 8);
        ctx.R7 = Read32(__addr6 + 12);
        uint r14_11 = Read32(__addr6 + 16);
        Cycles += -SequentialSaving(__addr6, 5, false);
        ctx.R13 = r13_7 + 20u;
        Cycles += JumpCycles(r14_11, (r14_11 & 1) != 0);
        if ((r14_11 & 4294967294) != __target)
        {
            if ((r14_11 & 4294967294) == 33685940) goto L_020201A8;
            if ((r14_11 & 4294967294) == 33685964) goto L_020201BC;
            if ((r14_11 & 4294967294) == 33685982) goto L_020201D2;
            if ((r14_11 & 4294967294) == 33685998) goto L_020201E2;
            // Throws only for return addresses from 0x02020192 up to 0x020201FB that are not one
            // of the four labels matched above.
            if ((r14_11 & 4294967294) - 33685906u < 106)
                throw JumpError("FUN_02020190", 33686000, r14_11);
            { uint __pc = ctx.R14; IndirectJump(ctx, r14_11); TailJump(ctx, __pc, __target); }
        }

        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_11 & 1u) << 5), 0xFF);



    }
    }
}
