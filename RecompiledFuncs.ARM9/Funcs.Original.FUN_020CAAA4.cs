/*
 * Runs an emulated ARM Thumb routine against the shared RecompContext registers, the emulated
 * Memory stack and the global Scheduler cycle count, charging cycles for every fetch, jump and
 * memory burst. It saves R4–R7 and the return address, reserves a 0x54-byte frame, and calls
 * helpers that yield a value kept in R7, an amount kept in R4 and a flag. It then reads byte 2 of
 * a record filled by FUN_02035AE4 and dispatches on it. Depending on that byte it either makes a
 * single call, or walks four slots of a signed-byte table and lowers R4 per slot until R4 reaches
 * zero. Normal paths end with a call to FUN_020A4490 on the saved argument and return 1 in R0, and
 * the body can be re-entered after any helper call through the pending-resume labels.
 */
namespace RecompiledFuncs.ARM9;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /* Original address: 0x020CAAA4 */
        public static void FUN_020CAAA4(RecompContext ctx) {
            // Entry is noted before the resume check, so it is recorded both for a fresh call and
            // for a resumed one.
            Recomp.NoteEntry(34384548);
            // Link is the caller's return address with bit 0 cleared; the epilogue compares the
            // popped return address against it to tell a plain return from a redirected one.
            uint Link = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, each TakePendingResume probes one call's return site, and the
            // first match jumps to the label just after that call. The prologue is skipped, so the
            // frame, the stack pointer and R4–R7 must already hold what they held when that call
            // was made.
            if (Recomp.HasPendingResume) {                if (Recomp.TakePendingResume(34384558)) { goto L0; }
                if (Recomp.TakePendingResume(34384576)) { goto L1; }
                if (Recomp.TakePendingResume(34384594)) { goto L2; }
                if (Recomp.TakePendingResume(34384598)) { goto L3; }
                if (Recomp.TakePendingResume(34384600)) { goto L4; }
                if (Recomp.TakePendingResume(34384616)) { goto L5; }
                if (Recomp.TakePendingResume(34384618)) { goto L6; }
                if (Recomp.TakePendingResume(34384620)) { goto L7; }
                if (Recomp.TakePendingResume(34384634)) { goto L8; }
                if (Recomp.TakePendingResume(34384676)) { goto L9; }
                if (Recomp.TakePendingResume(34384682)) { goto L10; }
                if (Recomp.TakePendingResume(34384690)) { goto L11; }
                if (Recomp.TakePendingResume(34384692)) { goto L12; }
                if (Recomp.TakePendingResume(34384696)) { goto L13; }
                if (Recomp.TakePendingResume(34384732)) { goto L14; }
                if (Recomp.TakePendingResume(34384752)) { goto L15; }
                if (Recomp.TakePendingResume(34384762)) { goto L16; }
                if (Recomp.TakePendingResume(34384766)) { goto L17; }
                if (Recomp.TakePendingResume(34384768)) { goto L18; }
                if (Recomp.TakePendingResume(34384772)) { goto L19; }
                if (Recomp.TakePendingResume(34384774)) { goto L20; }
                if (Recomp.TakePendingResume(34384778)) { goto L21; }
                if (Recomp.TakePendingResume(34384810)) { goto L22; }
                if (Recomp.TakePendingResume(34384820)) { goto L23; }
                if (Recomp.TakePendingResume(34384836)) { goto L24; }
                if (Recomp.TakePendingResume(34384840)) { goto L25; }
                if (Recomp.TakePendingResume(34384842)) { goto L26; }
                if (Recomp.TakePendingResume(34384848)) { goto L27; }
                if (Recomp.TakePendingResume(34384852)) { goto L28; }
                if (Recomp.TakePendingResume(34384854)) { goto L29; }
                if (Recomp.TakePendingResume(34384860)) { goto L30; }
                if (Recomp.TakePendingResume(34384870)) { goto L31; }
                if (Recomp.TakePendingResume(34384912)) { goto L32; }
                if (Recomp.TakePendingResume(34384918)) { goto L33; }
                if (Recomp.TakePendingResume(34384926)) { goto L34; }
                if (Recomp.TakePendingResume(34384928)) { goto L35; }
                if (Recomp.TakePendingResume(34384932)) { goto L36; }
                if (Recomp.TakePendingResume(34384970)) { goto L37; }
                if (Recomp.TakePendingResume(34384990)) { goto L38; }
                if (Recomp.TakePendingResume(34385000)) { goto L39; }
                if (Recomp.TakePendingResume(34385004)) { goto L40; }
                if (Recomp.TakePendingResume(34385006)) { goto L41; }
                if (Recomp.TakePendingResume(34385012)) { goto L42; }
                if (Recomp.TakePendingResume(34385016)) { goto L43; }
                if (Recomp.TakePendingResume(34385048)) { goto L44; }
                if (Recomp.TakePendingResume(34385058)) { goto L45; }
                if (Recomp.TakePendingResume(34385074)) { goto L46; }
                if (Recomp.TakePendingResume(34385078)) { goto L47; }
                if (Recomp.TakePendingResume(34385080)) { goto L48; }
                if (Recomp.TakePendingResume(34385086)) { goto L49; }
                if (Recomp.TakePendingResume(34385090)) { goto L50; }
                if (Recomp.TakePendingResume(34385092)) { goto L51; }
                if (Recomp.TakePendingResume(34385096)) { goto L52; }
                if (Recomp.TakePendingResume(34385104)) { goto L53; }
            }
            // Charges the prologue fetch, then lets due scheduler events run before the frame is
            // built.
            Scheduler.Cycles += CPUTiming.FetchCycles(34384544, 5, true);
            Recomp.NoteBlock(ctx, 34384548);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34384548);
            // Stores R4–R7 and the incoming R14 below the stack pointer, lowest register at the
            // lowest address; the epilogue reads them back in the same order.
            uint _tmp = ctx.R13;
            uint addr = _tmp - 0x14;
            Memory.Write32(addr + 0x0, ctx.R4);
            Memory.Write32(addr + 0x4, ctx.R5);
            Memory.Write32(addr + 0x8, ctx.R6);
            Memory.Write32(addr + 0xC, ctx.R7);
            Memory.Write32(addr + 0x10, ctx.R14);
            // Five sequential stores cost less than five separate ones, so the burst saving is
            // subtracted once after the writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
            ctx.R13 = _tmp - 0x14;
            // The 0x54-byte local area holds the loop limits at 0x0 and 0x4, bytes from
            // FUN_0207651C at 0x8–0x9, record pointers and outputs at 0xC–0x20, saved results at
            // 0x24–0x30, and two records at 0x34 and 0x44.
            ctx.R13 = ctx.R13 - 0x54;
            // Adding zero acts as a flag-setting move: R4 keeps the argument, N and Z follow the
            // value, and C and V come out clear. The same pattern recurs below for every register
            // copy that sets flags.
            uint arg16 = ctx.R0;
            uint arg17 = 0x0;
            uint temp61 = arg16 + arg17;
            ctx.N = (int)temp61 < 0;
            ctx.Z = temp61 == 0;
            ctx.C = temp61 < arg16;
            ctx.V = (int)((arg16 ^ temp61) & (arg17 ^ temp61)) < 0;
            ctx.R4 = temp61;
            // Each call charges branch cycles and sets R14 to the resume site plus one, where bit
            // 0 marks a Thumb return. It then registers the site with PushActiveCall so that an
            // unwind can name the call it left from.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = 34384559;
            Recomp.PushActiveCall(34384558);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // During an unwind that is not meant to resume here, the routine returns at once
            // without restoring R13 or R4–R7; otherwise it continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384558)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384544, 9, true);
            // R5 addresses the local word at sp+0x24, which takes the first helper's result.
            // FUN_02032D04 is then called on that address with 0, 1 and 2 as its second argument.
            ctx.R5 = ctx.R13 + 0x24;
            Memory.Write32(ctx.R13 + 0x2C, ctx.R0);
            Memory.Write32(ctx.R13 + 0x24, ctx.R0);
            uint arg0 = ctx.R5;
            uint arg1 = 0x0;
            uint temp2 = arg0 + arg1;
            ctx.C = temp2 < arg0;
            ctx.V = (int)((arg0 ^ temp2) & (arg1 ^ temp2)) < 0;
            ctx.R0 = temp2;
            uint arg2 = 0x0;
            ctx.N = (int)arg2 < 0;
            ctx.Z = arg2 == 0;
            ctx.R1 = arg2;
            // The original argument is kept at sp+0x28, where the exit block reads it for
            // FUN_020A4490, and also at sp+0x30.
            Memory.Write32(ctx.R13 + 0x30, ctx.R4);
            Memory.Write32(ctx.R13 + 0x28, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 34384577;
            Recomp.PushActiveCall(34384576);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384576)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384576, 5, true);
            // R7 keeps the first FUN_02032D04 result for the rest of the routine and is passed to
            // every later helper.
            ctx.R7 = ctx.R0;
            // Reloaded from memory rather than taken from a register, because FUN_02032D04 was
            // given this word's address.
            ctx.R0 = Loads.Word(ctx.R13 + 0x24);
            ctx.R0 = ctx.R0 - 0x1;
            uint temp30 = ctx.R0;
            uint arg19 = 0x1;
            uint temp31 = temp30 - arg19;
            ctx.N = (int)temp31 < 0;
            ctx.Z = temp31 == 0;
            ctx.V = (int)((temp30 ^ arg19) & (temp30 ^ temp31)) < 0;
            // Signed less-or-equal (Z set, or N differs from V) on (word - 1) - 1. A stored 2
            // gives 1 - 1 = 0, so R4 takes the default 1 with no call. A stored 5 gives 4 - 1 = 3,
            // so FUN_02032D04 is called with 1 and its result becomes R4.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384598, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384576, 4, true);
            uint arg18 = ctx.R5;
            uint arg19_2 = 0x0;
            uint temp32 = arg18 + arg19_2;
            ctx.C = temp32 < arg18;
            ctx.V = (int)((arg18 ^ temp32) & (arg19_2 ^ temp32)) < 0;
            ctx.R0 = temp32;
            uint arg20 = 0x1;
            ctx.N = (int)arg20 < 0;
            ctx.Z = arg20 == 0;
            ctx.R1 = arg20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 34384595;
            Recomp.PushActiveCall(34384594);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384594)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384576, 2, true);
            // R4 is the amount that the slot loops below consume.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34384600, true);
            goto L4;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384576, 1, true);
            // Default amount when the word at sp+0x24 is 2 or less.
            ctx.R4 = 0x1;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384576, 4, true);
            // Same test with threshold 2. A stored 3 or less yields R0 = 1 with no call. A stored
            // 4 gives 3 - 2 = 1, which is positive, so FUN_02032D04 is called with 2 and its
            // result decides which half runs.
            ctx.R0 = Loads.Word(ctx.R13 + 0x24);
            ctx.R0 = ctx.R0 - 0x1;
            uint temp33 = ctx.R0;
            uint arg21 = 0x2;
            uint temp34 = temp33 - arg21;
            ctx.N = (int)temp34 < 0;
            ctx.Z = temp34 == 0;
            ctx.C = temp33 >= arg21;
            ctx.V = (int)((temp33 ^ arg21) & (temp33 ^ temp34)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384618, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384608, 4, true);
            ctx.R0 = ctx.R13 + 0x24;
            uint arg22 = 0x2;
            ctx.N = (int)arg22 < 0;
            ctx.Z = arg22 == 0;
            ctx.R1 = arg22;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 34384617;
            Recomp.PushActiveCall(34384616);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384616)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384608, 1, true);
            // R0 still holds the call's result when control reaches L7.
            Scheduler.Cycles += CPUTiming.JumpCycles(34384620, true);
            goto L7;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384608, 1, true);
            ctx.R0 = 0x1;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384608, 2, true);
            uint temp35 = ctx.R0;
            ctx.Z = temp35 == 0;
            // Zero selects the second half at L30, which repeats the same dispatch with its own
            // record and alternate helpers; any non-zero value runs the first half.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384860, true);
                goto L30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384608, 5, true);
            // The first half has FUN_02035AE4 fill a record at sp+0x34 from R7; R5 keeps the
            // record's address for the byte read below.
            ctx.R5 = ctx.R13 + 0x34;
            ctx.R0 = ctx.R5;
            uint arg23 = ctx.R7;
            uint arg24 = 0x0;
            uint temp36 = arg23 + arg24;
            ctx.N = (int)temp36 < 0;
            ctx.Z = temp36 == 0;
            ctx.C = temp36 < arg23;
            ctx.V = (int)((arg23 ^ temp36) & (arg24 ^ temp36)) < 0;
            ctx.R1 = temp36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
            ctx.R14 = 34384635;
            Recomp.PushActiveCall(34384634);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384634)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384608, 3, true);
            // Byte 2 of the record chooses the action. Signed values above 9 go to L9, values
            // below 0 go to L20, and 0 to 9 go through the table jump.
            ctx.R0 = Memory.Read8(ctx.R5 + 0x2);
            uint temp150 = ctx.R0;
            uint arg85 = 0x9;
            uint temp151 = temp150 - arg85;
            ctx.N = (int)temp151 < 0;
            ctx.Z = temp151 == 0;
            ctx.V = (int)((temp150 ^ arg85) & (temp150 ^ temp151)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384676, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384640, 2, true);
            uint temp155 = ctx.R0;
            uint arg86 = 0x0;
            uint temp153 = temp155 - arg86;
            ctx.N = (int)temp153 < 0;
            ctx.V = (int)((temp155 ^ arg86) & (temp155 ^ temp153)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384774, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384640, 6, true);
            // Table jump: the byte is doubled to index 16-bit entries, each entry is sign-extended
            // by the shift pair, and the result is added to a fixed base to form the target.
            ctx.R1 = ctx.R0 + ctx.R0;
            uint addr2;
            ctx.R1 = ctx.R1 + 34384650;
            addr2 = ctx.R1 + 6;
            ctx.R1 = Loads.Halfword(addr2);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint natLR = 34384658 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(natLR, true);
            uint mask7 = natLR & 0xFFFFFFFE;
            // Only two targets are mapped to labels; any other computed address throws SwitchError
            // instead of continuing.
            switch (mask7) {
            case 0x020CAB2A: goto L10;
            case 0x020CAB86: goto L20;

            }
            throw Recomp.SwitchError("FUN_020CAAA4", 34384654, natLR);
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384672, 2, true);
            // Above 9, only 0x1B (27) selects the capped slot loop at L12; every other value uses
            // the counting loop at L20.
            uint temp159 = ctx.R0 - 0x1B;
            ctx.Z = temp159 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384692, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384672, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34384774, true);
            goto L20;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384672, 4, true);
            // Single-call case: FUN_02075C94 receives R7 and the amount in R4, then control goes
            // straight to the common exit.
            ctx.R0 = ctx.R7;
            uint arg58 = ctx.R4;
            uint arg59 = 0x0;
            uint temp162 = arg58 + arg59;
            ctx.N = (int)temp162 < 0;
            ctx.Z = temp162 == 0;
            ctx.C = temp162 < arg58;
            ctx.V = (int)((arg58 ^ temp162) & (arg59 ^ temp162)) < 0;
            ctx.R1 = temp162;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036884, true);
            ctx.R14 = 34384691;
            Recomp.PushActiveCall(34384690);
            Funcs.FUN_02075C94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384690)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384672, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
            goto L52;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384672, 2, true);
            // R5 is the slot index. The bound test sits at L18, so the body at L13 runs only while
            // R5 < 4.
            ctx.R5 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34384768, true);
            goto L18;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384672, 4, true) + CPUTiming.FetchCycles(34384704, 2, true);
            // Loop heads note the block and service due scheduler events, so these loops give
            // pending events a chance to run on each pass.
            Recomp.NoteBlock(ctx, 34384696);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34384696);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385112);
            ctx.R0 = 35256324;
            uint addr3 = ctx.R0 + ctx.R5;
            // The slot entry is read as a signed byte: 0xFF becomes -1 and matches R0 = ~0, which
            // marks an empty slot to skip.
            ctx.R2 = (uint)(sbyte)Memory.Read8(addr3);
            ctx.R0 = 0x0;
            ctx.R0 = ~ctx.R0;
            uint temp38 = ctx.R2 - ctx.R0;
            ctx.Z = temp38 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384766, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384704, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385116);
            ctx.R0 = 598;
            ctx.R1 = ctx.R2;
            // Each non-empty entry picks a 598-byte record: entry 2 gives 2 * 598 = 1196 bytes
            // past the base loaded next.
            uint temp39 = ctx.R0 * ctx.R1;
            ctx.R1 = temp39;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385120);
            ctx.R0 = 35265420;
            ctx.R2 = ctx.R13 + 0x8;
            ctx.R0 = ctx.R0 + ctx.R1;
            // The record address goes to sp+0xC, and FUN_0207651C receives the address of that
            // slot, R7, the byte buffer at sp+8 and 0.
            Memory.Write32(ctx.R13 + 0xC, ctx.R0);
            ctx.R0 = ctx.R13 + 0xC;
            uint arg14 = ctx.R7;
            uint arg15 = 0x0;
            uint temp54 = arg14 + arg15;
            ctx.C = temp54 < arg14;
            ctx.V = (int)((arg14 ^ temp54) & (arg15 ^ temp54)) < 0;
            ctx.R1 = temp54;
            uint arg16_2 = 0x0;
            ctx.N = (int)arg16_2 < 0;
            ctx.Z = arg16_2 == 0;
            ctx.R3 = arg16_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34039068, true);
            ctx.R14 = 34384733;
            Recomp.PushActiveCall(34384732);
            Funcs.FUN_0207651C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384732)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384704, 2, true);
            uint temp154 = ctx.R0;
            ctx.Z = temp154 == 0;
            // A zero result skips this slot without touching R4.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384766, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384736, 7, true);
            // R6 takes the low byte of R4, then is capped at the byte FUN_0207651C left at sp+8.
            // With R4 = 5 and a byte of 3, R6 becomes 3; with a byte of 9, R6 stays 5.
            ctx.R0 = ctx.R4 << 24;
            ctx.R6 = ctx.R0 >> 24;
            ctx.R0 = ctx.R13 + 0x8;
            uint addr4;
            addr4 = ctx.R0;
            // The same byte is read into both R1 and R0. R1 replaces R6 when the unsigned test R6
            // >= R0 sets carry.
            ctx.R1 = Memory.Read8(addr4);
            addr4 = ctx.R0;
            ctx.R0 = Memory.Read8(addr4);
            uint arg16_3 = ctx.R6;
            uint arg17_2 = ctx.R0;
            ctx.C = arg16_3 >= arg17_2;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384752, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384736, 1, true);
            ctx.R6 = ctx.R1;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384736, 5, true);
            // FUN_020764F0 is called with the record slot at sp+0xC, R7 and the capped amount.
            ctx.R0 = ctx.R13 + 0xC;
            ctx.R1 = ctx.R7;
            uint arg16_4 = ctx.R6;
            uint arg17_3 = 0x0;
            uint temp56 = arg16_4 + arg17_3;
            ctx.N = (int)temp56 < 0;
            ctx.Z = temp56 == 0;
            ctx.C = temp56 < arg16_4;
            ctx.V = (int)((arg16_4 ^ temp56) & (arg17_3 ^ temp56)) < 0;
            ctx.R2 = temp56;
            Scheduler.Cycles += CPUTiming.JumpCycles(34039024, true);
            ctx.R14 = 34384763;
            Recomp.PushActiveCall(34384762);
            Funcs.FUN_020764F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384762)) return;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384736, 2, true);
            // The handled amount is subtracted from R4. For example, 5 - 3 = 2 moves on to the
            // next slot, while 3 - 3 = 0 leaves the loop at once.
            uint dst0 = ctx.R4;
            uint src0 = ctx.R6;
            uint res0 = dst0 - src0;
            ctx.Z = res0 == 0;
            ctx.C = dst0 >= src0;
            ctx.V = (int)((dst0 ^ src0) & (dst0 ^ res0)) < 0;
            ctx.R4 = res0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384772, true);
                goto L19;
            }
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384736, 1, true);
            // Advances to the next slot and falls into the bound test.
            ctx.R5 = ctx.R5 + 0x1;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384768, 2, true);
            uint temp1536 = ctx.R5;
            uint arg157 = 0x4;
            uint temp1537 = temp1536 - arg157;
            ctx.N = (int)temp1537 < 0;
            ctx.C = temp1536 >= arg157;
            ctx.V = (int)((temp1536 ^ arg157) & (temp1536 ^ temp1537)) < 0;
            // Signed R5 < 4 (N differs from V) repeats the body, so at most four slots are
            // visited.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384696, true);
                goto L13;
            }
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384768, 1, true);
            // Finishing every slot, or R4 reaching zero, goes to the common exit.
            Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
            goto L52;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384768, 2, true);
            // Counting loop: for each non-empty slot it scans the record's entries and takes one
            // unit from R4 per entry whose output matches R7.
            ctx.R5 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34384854, true);
            goto L29;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384768, 6, true);
            Recomp.NoteBlock(ctx, 34384778);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34384778);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385112);
            ctx.R0 = 35256324;
            uint addr5 = ctx.R0 + ctx.R5;
            ctx.R2 = (uint)(sbyte)Memory.Read8(addr5);
            ctx.R0 = 0x0;
            ctx.R0 = ~ctx.R0;
            uint temp44 = ctx.R2 - ctx.R0;
            ctx.Z = temp44 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384852, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384768, 5, true) + CPUTiming.FetchCycles(34384800, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385116);
            ctx.R0 = 598;
            ctx.R1 = ctx.R2;
            uint temp45 = ctx.R0 * ctx.R1;
            ctx.R1 = temp45;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385120);
            ctx.R0 = 35265420;
            // R6 indexes entries, and the halfword at record+0x20 is saved at sp+0 as the limit.
            // Entry goes through the test at L26, so a limit of 0 skips the record.
            ctx.R6 = 0x0;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            uint addr6;
            addr6 = ctx.R0 + 0x20;
            ctx.R0 = Loads.Halfword(addr6);
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34384842, true);
            goto L26;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384800, 5, true);
            Recomp.NoteBlock(ctx, 34384810);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34384810);
            // FUN_02076224 receives the record slot at sp+0x10, the entry index, and an output
            // word at sp+0x14.
            ctx.R0 = ctx.R13 + 0x10;
            uint arg0_2 = ctx.R6;
            uint arg1_2 = 0x0;
            uint temp2_2 = arg0_2 + arg1_2;
            ctx.N = (int)temp2_2 < 0;
            ctx.Z = temp2_2 == 0;
            ctx.C = temp2_2 < arg0_2;
            ctx.V = (int)((arg0_2 ^ temp2_2) & (arg1_2 ^ temp2_2)) < 0;
            ctx.R1 = temp2_2;
            ctx.R2 = ctx.R13 + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038308, true);
            ctx.R14 = 34384821;
            Recomp.PushActiveCall(34384820);
            Funcs.FUN_02076224(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384820)) return;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384800, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);
            uint dst24 = ctx.R7;
            uint src24 = ctx.R0;
            uint res24 = dst24 - src24;
            ctx.Z = res24 == 0;
            // Entries whose output word differs from R7 are skipped.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384840, true);
                goto L25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384800, 3, true) + CPUTiming.FetchCycles(34384832, 2, true);
            // On a match, FUN_02076340 is called for that entry with 1.
            ctx.R0 = ctx.R13 + 0x10;
            uint arg0_3 = ctx.R6;
            uint arg1_3 = 0x0;
            uint temp2_3 = arg0_3 + arg1_3;
            ctx.C = temp2_3 < arg0_3;
            ctx.V = (int)((arg0_3 ^ temp2_3) & (arg1_3 ^ temp2_3)) < 0;
            ctx.R1 = temp2_3;
            uint arg2_2 = 0x1;
            ctx.N = (int)arg2_2 < 0;
            ctx.Z = arg2_2 == 0;
            ctx.R2 = arg2_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038592, true);
            ctx.R14 = 34384837;
            Recomp.PushActiveCall(34384836);
            Funcs.FUN_02076340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384836)) return;
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 2, true);
            // Each match uses one unit. When R4 drops to zero the inner loop stops at L27, which
            // then exits the routine.
            uint temp156 = ctx.R4 - 0x1;
            ctx.Z = temp156 == 0;
            ctx.R4 = temp156;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384848, true);
                goto L27;
            }
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 1, true);
            ctx.R6 = ctx.R6 + 0x1;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 3, true);
            // Inner bound test: the loop continues while the signed index is below the limit saved
            // at sp+0.
            ctx.R0 = Loads.Word(ctx.R13 + 0x0);
            uint dst30 = ctx.R6;
            uint src30 = ctx.R0;
            uint res30 = dst30 - src30;
            ctx.N = (int)res30 < 0;
            ctx.V = (int)((dst30 ^ src30) & (dst30 ^ res30)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384810, true);
                goto L22;
            }
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 2, true);
            uint dst78 = ctx.R4;
            uint src78 = 0x0;
            uint res78 = dst78 - src78;
            ctx.Z = res78 == 0;
            ctx.C = dst78 >= src78;
            ctx.V = (int)((dst78 ^ src78) & (dst78 ^ res78)) < 0;
            // After a record is scanned, a zero R4 ends the routine; otherwise the next slot is
            // tried.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
                goto L52;
            }
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 2, true);
            uint temp1566 = ctx.R5;
            uint arg158 = 0x4;
            uint temp1567 = temp1566 - arg158;
            ctx.N = (int)temp1567 < 0;
            ctx.C = temp1566 >= arg158;
            ctx.V = (int)((temp1566 ^ arg158) & (temp1566 ^ temp1567)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384778, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 1, true);
            // All four slots used without R4 reaching zero still leave through the common exit.
            Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
            goto L52;
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384832, 2, true) + CPUTiming.FetchCycles(34384864, 3, true);
            // The second half mirrors the first with a record at sp+0x44. It calls FUN_02075C50 in
            // the single-call case and FUN_02076498 in the capped loop, and uses different stack
            // slots.
            ctx.R5 = ctx.R13 + 0x44;
            ctx.R0 = ctx.R5;
            uint arg25 = ctx.R7;
            uint arg26 = 0x0;
            uint temp53 = arg25 + arg26;
            ctx.N = (int)temp53 < 0;
            ctx.Z = temp53 == 0;
            ctx.C = temp53 < arg25;
            ctx.V = (int)((arg25 ^ temp53) & (arg26 ^ temp53)) < 0;
            ctx.R1 = temp53;
            Scheduler.Cycles += CPUTiming.JumpCycles(33774308, true);
            ctx.R14 = 34384871;
            Recomp.PushActiveCall(34384870);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384870)) return;
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384864, 3, true);
            // Byte 2 of the second record is classified with the same thresholds as in the first
            // half.
            ctx.R0 = Memory.Read8(ctx.R5 + 0x2);
            uint temp146 = ctx.R0;
            uint arg81 = 0x9;
            uint temp147 = temp146 - arg81;
            ctx.N = (int)temp147 < 0;
            ctx.Z = temp147 == 0;
            ctx.V = (int)((temp146 ^ arg81) & (temp146 ^ temp147)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384912, true);
                goto L32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384864, 2, true);
            uint temp143 = ctx.R0;
            uint arg78 = 0x0;
            uint temp144 = temp143 - arg78;
            ctx.N = (int)temp144 < 0;
            ctx.V = (int)((temp143 ^ arg78) & (temp143 ^ temp144)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385012, true);
                goto L42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384864, 6, true);
            // Same table-jump scheme as the first half, with its own table base; unmapped targets
            // throw SwitchError.
            ctx.R1 = ctx.R0 + ctx.R0;
            ctx.R1 = ctx.R1 + 34384886;
            uint addr19 = ctx.R1 + 6;
            ctx.R1 = Loads.Halfword(addr19);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint natLR2 = 34384894 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(natLR2, true);
            uint mask30 = natLR2 & 0xFFFFFFFE;
            switch (mask30) {
            case 0x020CAC16: goto L33;
            case 0x020CAC74: goto L42;

            }
            throw Recomp.SwitchError("FUN_020CAAA4", 34384890, natLR2);
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384896, 2, true);
            // Again, only 0x1B selects the capped loop (L35); other values above 9 use the
            // counting loop at L42.
            uint temp166 = ctx.R0 - 0x1B;
            ctx.Z = temp166 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384928, true);
                goto L35;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384896, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34385012, true);
            goto L42;
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384896, 4, true);
            // FUN_02075C50 receives R7 and the amount in R4, then control goes to the common exit.
            ctx.R0 = ctx.R7;
            uint arg73 = ctx.R4;
            uint arg74 = 0x0;
            uint temp149 = arg73 + arg74;
            ctx.N = (int)temp149 < 0;
            ctx.Z = temp149 == 0;
            ctx.C = temp149 < arg73;
            ctx.V = (int)((arg73 ^ temp149) & (arg74 ^ temp149)) < 0;
            ctx.R1 = temp149;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816, true);
            ctx.R14 = 34384927;
            Recomp.PushActiveCall(34384926);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384926)) return;
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384896, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
            goto L52;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384928, 2, true);
            // Slot index for the second capped loop, bounded at 4 by the test at L41.
            ctx.R5 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34385006, true);
            goto L41;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384928, 6, true);
            Recomp.NoteBlock(ctx, 34384932);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34384932);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385112);
            ctx.R0 = 35256324;
            uint addr20 = ctx.R0 + ctx.R5;
            ctx.R2 = (uint)(sbyte)Memory.Read8(addr20);
            ctx.R0 = 0x0;
            ctx.R0 = ~ctx.R0;
            uint temp70 = ctx.R2 - ctx.R0;
            ctx.Z = temp70 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385004, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384928, 8, true) + CPUTiming.FetchCycles(34384960, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385116);
            ctx.R0 = 598;
            ctx.R1 = ctx.R2;
            uint temp71 = ctx.R0 * ctx.R1;
            ctx.R1 = temp71;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385120);
            ctx.R0 = 35265420;
            ctx.R2 = ctx.R13 + 0x8;
            ctx.R0 = ctx.R0 + ctx.R1;
            // The record address is kept at sp+0x18. Unlike the first loop, the byte buffer passed
            // to FUN_0207651C starts at sp+9.
            Memory.Write32(ctx.R13 + 0x18, ctx.R0);
            ctx.R0 = ctx.R13 + 0x18;
            ctx.R1 = ctx.R7;
            uint arg29 = ctx.R2;
            uint arg29_2 = 0x1;
            uint temp87 = arg29 + arg29_2;
            ctx.C = temp87 < arg29;
            ctx.V = (int)((arg29 ^ temp87) & (arg29_2 ^ temp87)) < 0;
            ctx.R2 = temp87;
            uint arg30 = 0x0;
            ctx.N = (int)arg30 < 0;
            ctx.Z = arg30 == 0;
            ctx.R3 = arg30;
            Scheduler.Cycles += CPUTiming.JumpCycles(34039068, true);
            ctx.R14 = 34384971;
            Recomp.PushActiveCall(34384970);
            Funcs.FUN_0207651C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34384970)) return;
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384960, 2, true);
            uint temp152_2 = ctx.R0;
            ctx.Z = temp152_2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385004, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384960, 7, true);
            // The cap comes from the byte at sp+9, the same buffer just passed to FUN_0207651C.
            ctx.R0 = ctx.R4 << 24;
            ctx.R6 = ctx.R0 >> 24;
            ctx.R0 = ctx.R13 + 0x8;
            uint addr21;
            addr21 = ctx.R0 + 0x1;
            ctx.R1 = Memory.Read8(addr21);
            addr21 = ctx.R0 + 0x1;
            ctx.R0 = Memory.Read8(addr21);
            uint arg29_3 = ctx.R6;
            uint arg30_2 = ctx.R0;
            ctx.C = arg29_3 >= arg30_2;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384990, true);
                goto L38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384960, 1, true);
            ctx.R6 = ctx.R1;
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384960, 1, true) + CPUTiming.FetchCycles(34384992, 4, true);
            // FUN_02076498 is called with the record slot at sp+0x18, R7 and the capped amount.
            ctx.R0 = ctx.R13 + 0x18;
            ctx.R1 = ctx.R7;
            uint arg29_4 = ctx.R6;
            uint arg30_3 = 0x0;
            uint temp2_4 = arg29_4 + arg30_3;
            ctx.N = (int)temp2_4 < 0;
            ctx.Z = temp2_4 == 0;
            ctx.C = temp2_4 < arg29_4;
            ctx.V = (int)((arg29_4 ^ temp2_4) & (arg30_3 ^ temp2_4)) < 0;
            ctx.R2 = temp2_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038936, true);
            ctx.R14 = 34385001;
            Recomp.PushActiveCall(34385000);
            Funcs.FUN_02076498(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385000)) return;
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384992, 2, true);
            // The handled amount is taken from R4, and exactly zero jumps straight to the exit.
            uint dst89 = ctx.R4;
            uint src89 = ctx.R6;
            uint res89 = dst89 - src89;
            ctx.Z = res89 == 0;
            ctx.C = dst89 >= src89;
            ctx.V = (int)((dst89 ^ src89) & (dst89 ^ res89)) < 0;
            ctx.R4 = res89;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
                goto L52;
            }
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384992, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384992, 2, true);
            uint temp1574 = ctx.R5;
            uint arg160 = 0x4;
            uint temp1575 = temp1574 - arg160;
            ctx.N = (int)temp1575 < 0;
            ctx.C = temp1574 >= arg160;
            ctx.V = (int)((temp1574 ^ arg160) & (temp1574 ^ temp1575)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34384932, true);
                goto L36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34384992, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
            goto L52;
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384992, 2, true);
            // Second counting loop with its own locals: record pointer at sp+0x1C, limit at sp+4
            // and output word at sp+0x20.
            ctx.R5 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34385092, true);
            goto L51;
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34384992, 4, true) + CPUTiming.FetchCycles(34385024, 2, true);
            Recomp.NoteBlock(ctx, 34385016);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34385016);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385112);
            ctx.R0 = 35256324;
            uint addr22 = ctx.R0 + ctx.R5;
            ctx.R2 = (uint)(sbyte)Memory.Read8(addr22);
            ctx.R0 = 0x0;
            ctx.R0 = ~ctx.R0;
            uint temp78 = ctx.R2 - ctx.R0;
            ctx.Z = temp78 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385090, true);
                goto L50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34385024, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385116);
            ctx.R0 = 598;
            ctx.R1 = ctx.R2;
            uint temp79 = ctx.R0 * ctx.R1;
            ctx.R1 = temp79;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34385120);
            ctx.R0 = 35265420;
            ctx.R6 = 0x0;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 0x1C, ctx.R0);
            uint addr23;
            addr23 = ctx.R0 + 0x20;
            // The halfword at record+0x20 is the entry limit for this slot, checked first at L48.
            ctx.R0 = Loads.Halfword(addr23);
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34385080, true);
            goto L48;
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385024, 4, true) + CPUTiming.FetchCycles(34385056, 1, true);
            Recomp.NoteBlock(ctx, 34385048);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34385048);
            // FUN_02076224 receives the record slot at sp+0x1C, the index, and its output word at
            // sp+0x20.
            ctx.R0 = ctx.R13 + 0x1C;
            uint arg0_4 = ctx.R6;
            uint arg1_4 = 0x0;
            uint temp2_5 = arg0_4 + arg1_4;
            ctx.N = (int)temp2_5 < 0;
            ctx.Z = temp2_5 == 0;
            ctx.C = temp2_5 < arg0_4;
            ctx.V = (int)((arg0_4 ^ temp2_5) & (arg1_4 ^ temp2_5)) < 0;
            ctx.R1 = temp2_5;
            ctx.R2 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038308, true);
            ctx.R14 = 34385059;
            Recomp.PushActiveCall(34385058);
            Funcs.FUN_02076224(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385058)) return;
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385056, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            uint dst46 = ctx.R7;
            uint src46 = ctx.R0;
            uint res46 = dst46 - src46;
            ctx.Z = res46 == 0;
            // A non-matching output skips to the next entry.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385078, true);
                goto L47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34385056, 5, true);
            // On a match, FUN_02076340 is called with 1 and R4 loses one unit.
            ctx.R0 = ctx.R13 + 0x1C;
            uint arg0_5 = ctx.R6;
            uint arg1_5 = 0x0;
            uint temp2_6 = arg0_5 + arg1_5;
            ctx.C = temp2_6 < arg0_5;
            ctx.V = (int)((arg0_5 ^ temp2_6) & (arg1_5 ^ temp2_6)) < 0;
            ctx.R1 = temp2_6;
            uint arg2_3 = 0x1;
            ctx.N = (int)arg2_3 < 0;
            ctx.Z = arg2_3 == 0;
            ctx.R2 = arg2_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038592, true);
            ctx.R14 = 34385075;
            Recomp.PushActiveCall(34385074);
            Funcs.FUN_02076340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385074)) return;
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385056, 2, true);
            uint temp159_2 = ctx.R4 - 0x1;
            ctx.Z = temp159_2 == 0;
            ctx.R4 = temp159_2;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385086, true);
                goto L49;
            }
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385056, 1, true);
            ctx.R6 = ctx.R6 + 0x1;
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385056, 3, true);
            // The index is compared signed against the saved limit from sp+4.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            uint dst63 = ctx.R6;
            uint src63 = ctx.R0;
            uint res63 = dst63 - src63;
            ctx.N = (int)res63 < 0;
            ctx.V = (int)((dst63 ^ src63) & (dst63 ^ res63)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385048, true);
                goto L44;
            }
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385056, 1, true) + CPUTiming.FetchCycles(34385088, 1, true);
            uint dst81 = ctx.R4;
            uint src81 = 0x0;
            uint res81 = dst81 - src81;
            ctx.Z = res81 == 0;
            ctx.C = dst81 >= src81;
            ctx.V = (int)((dst81 ^ src81) & (dst81 ^ res81)) < 0;
            // A zero R4 exits; otherwise the next slot is tried.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385096, true);
                goto L52;
            }
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385088, 1, true);
            ctx.R5 = ctx.R5 + 0x1;
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385088, 2, true);
            uint temp1582 = ctx.R5;
            uint arg162 = 0x4;
            uint temp1583 = temp1582 - arg162;
            ctx.N = (int)temp1583 < 0;
            ctx.C = temp1582 >= arg162;
            ctx.V = (int)((temp1582 ^ arg162) & (temp1582 ^ temp1583)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34385016, true);
                goto L43;
            }
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34385088, 4, true);
            // Common exit: the argument saved at sp+0x28 and the value 1 go to FUN_020A4490.
            ctx.R0 = Loads.Word(ctx.R13 + 0x28);
            uint arg161 = 0x1;
            ctx.N = (int)arg161 < 0;
            ctx.Z = arg161 == 0;
            ctx.R1 = arg161;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 34385105;
            Recomp.PushActiveCall(34385104);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385104)) return;
            L53:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34385088, 3, true);
            uint arg163 = 0x1;
            ctx.N = (int)arg163 < 0;
            ctx.Z = arg163 == 0;
            ctx.R0 = arg163;
            // Frees the locals, then reloads R4–R7 and the return address from the 0x14-byte save
            // area and applies the burst saving.
            ctx.R13 = ctx.R13 + 0x54;
            uint addr24 = ctx.R13;
            ctx.R4 = Memory.Read32(addr24);
            ctx.R5 = Memory.Read32(addr24 + 4);
            ctx.R6 = Memory.Read32(addr24 + 8);
            ctx.R7 = Memory.Read32(addr24 + 12);
            uint natLR3 = Memory.Read32(addr24 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr24, 5, false);
            ctx.R13 = addr24 + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(natLR3, (natLR3 & 1) != 0);
            // A popped address different from Link means the saved return slot was changed.
            // Addresses that match a label here resume at that label.
            if ((natLR3 & 0xFFFFFFFE) != Link) {
                uint mask = natLR3 & 0xFFFFFFFE;
                switch (mask) {
                case 0x020CAAD6: goto L3;
                case 0x020CAAD8: goto L4;
                case 0x020CAAEA: goto L6;
                case 0x020CAAEC: goto L7;
                case 0x020CAB24: goto L9;
                case 0x020CAB2A: goto L10;
                case 0x020CAB34: goto L12;
                case 0x020CAB38: goto L13;
                case 0x020CAB70: goto L15;
                case 0x020CAB7E: goto L17;
                case 0x020CAB80: goto L18;
                case 0x020CAB84: goto L19;
                case 0x020CAB86: goto L20;
                case 0x020CAB8A: goto L21;
                case 0x020CABAA: goto L22;
                case 0x020CABC8: goto L25;
                case 0x020CABCA: goto L26;
                case 0x020CABD0: goto L27;
                case 0x020CABD4: goto L28;
                case 0x020CABD6: goto L29;
                case 0x020CABDC: goto L30;
                case 0x020CAC10: goto L32;
                case 0x020CAC16: goto L33;
                case 0x020CAC20: goto L35;
                case 0x020CAC24: goto L36;
                case 0x020CAC5E: goto L38;
                case 0x020CAC6C: goto L40;
                case 0x020CAC6E: goto L41;
                case 0x020CAC74: goto L42;
                case 0x020CAC78: goto L43;
                case 0x020CAC98: goto L44;
                case 0x020CACB6: goto L47;
                case 0x020CACB8: goto L48;
                case 0x020CACBE: goto L49;
                case 0x020CACC2: goto L50;
                case 0x020CACC4: goto L51;
                case 0x020CACC8: goto L52;
                }
                // Unsigned subtraction makes this a range test. Unmatched addresses from
                // 0x020CAAA6 up to 0x020CACE3 throw JumpError. Everything else, including
                // addresses below the start that wrap to large values, goes to IndirectJump.
                if (mask - 0x020CAAA6 < 0x23E) {
                    throw Recomp.JumpError("FUN_020CAAA4", 34385108, natLR3);
                }
                // R14 is captured before IndirectJump, so TailJump receives that earlier value
                // together with Link.
                uint spill = ctx.R14;
                Recomp.IndirectJump(ctx, natLR3);
                Recomp.TailJump(ctx, spill, Link);
            }
            // On a plain return, the Thumb bit (CPSR bit 5) is rebuilt from bit 0 of the return
            // address, and every other bit of the value is kept from CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((natLR3 & 0x00000001) << 5), 0xFF);
        }
    }
}
