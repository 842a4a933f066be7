/*
 * Builds a byte list of candidate indices for the source record in R0. It walks 19 records at a
 * 288-byte stride from the pointer at 0x021A752C + 20, writes each passing index to 0x021A756C,
 * ends the list with 0 and returns the count in R0. After the registers are saved, a four-byte
 * mask table is copied to sp+80 and FUN_02098988 is called on byte 6. Byte 8 then picks a case
 * through a halfword jump table. Every scan applies the same record checks, and some add a mask
 * test or calls on buffers built beforehand. Resume labels and an epilogue that dispatches on the
 * popped link value let the frame be re-entered.
 */
using System;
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
            /// This routine scans the 19 records reached through the word at 0x021A752C + 20 and
            /// writes the indices that pass, one byte each, to 0x021A756C, followed by a 0 byte. It
            /// returns the count in R0. The incoming R0 is the source record (held in R5), R1 is
            /// saved at sp+0, R2 is held in R7 and R3 is saved at sp+4. Byte 8 of the source record
            /// picks the case. R4 is the running count in every case.
            /// </summary>
            public static void FUN_02098F24(RecompContext ctx)
            {
                // NoteEntry is given this routine's address before the resume dispatch, so it runs
                // on a resumed entry as well as on a fresh call.
                Recomp.NoteEntry(0x02098F24u);
                // rra is the caller's return address with the Thumb bit cleared. It has to be
                // taken before the first call below overwrites R14, because the epilogue tells an
                // ordinary return from a jump by comparing the popped link value with it.
                uint rra = ctx.R14 & ~1u;
                // These addresses are the points this method can re-enter at after a suspension:
                // the return address of each call and the head of each block that is a jump
                // target. The first address that TakePendingResume accepts selects the label. This
                // list, the TryResumeAt address after each call and the labels below must stay in
                // step. If an address is missing here, a frame suspended at that point has no way
                // back into this method.
                if (Recomp.HasPendingResume)
                {
                    // A resume at 0x02098F50 lands on L0, which reads sp+0 and writes sp+24 at
                    // once. R13 must therefore still point at the 480-byte frame built on the
                    // first entry. No resumed path runs the prologue again, because each goto
                    // jumps past it.
                    if (Recomp.TakePendingResume(0x02098F50u)) goto L0;
                    // L1 takes R0 as the FUN_02098988 result and tests it. A resume there depends
                    // on R0 still holding that value, and on R13 and R5 being as the prologue left
                    // them.
                    if (Recomp.TakePendingResume(0x02098F68u)) goto L1;
                    if (Recomp.TakePendingResume(0x02098F70u)) goto L2;
                    if (Recomp.TakePendingResume(0x02098F76u)) goto L3;
                    if (Recomp.TakePendingResume(0x02098F8Cu)) goto L4;
                    if (Recomp.TakePendingResume(0x02098F96u)) goto L5;
                    if (Recomp.TakePendingResume(0x02098FFAu)) goto L6;
                    if (Recomp.TakePendingResume(0x02099004u)) goto L7;
                    if (Recomp.TakePendingResume(0x0209900Eu)) goto L8;
                    // 0x0209902A (L9) and 0x0209902C (L10) are the two arms of the flag-bit test.
                    // L10 expects R1 to hold the 0 or 1 result and R0 the candidate record, and
                    // both expect R6 and R7 to hold the offset and index of the current pass.
                    if (Recomp.TakePendingResume(0x0209902Au)) goto L9;
                    if (Recomp.TakePendingResume(0x0209902Cu)) goto L10;
                    if (Recomp.TakePendingResume(0x02099036u)) goto L11;
                    if (Recomp.TakePendingResume(0x02099044u)) goto L12;
                    if (Recomp.TakePendingResume(0x0209904Eu)) goto L13;
                    if (Recomp.TakePendingResume(0x02099058u)) goto L14;
                    if (Recomp.TakePendingResume(0x02099082u)) goto L15;
                    if (Recomp.TakePendingResume(0x02099096u)) goto L16;
                    if (Recomp.TakePendingResume(0x020990A0u)) goto L17;
                    if (Recomp.TakePendingResume(0x020990A2u)) goto L18;
                    if (Recomp.TakePendingResume(0x020990BEu)) goto L19;
                    if (Recomp.TakePendingResume(0x020990C0u)) goto L20;
                    if (Recomp.TakePendingResume(0x020990CAu)) goto L21;
                    if (Recomp.TakePendingResume(0x020990D8u)) goto L22;
                    if (Recomp.TakePendingResume(0x020990E2u)) goto L23;
                    if (Recomp.TakePendingResume(0x020990ECu)) goto L24;
                    if (Recomp.TakePendingResume(0x020990F6u)) goto L25;
                    if (Recomp.TakePendingResume(0x020990FCu)) goto L26;
                    if (Recomp.TakePendingResume(0x020990FEu)) goto L27;
                    if (Recomp.TakePendingResume(0x02099100u)) goto L28;
                    if (Recomp.TakePendingResume(0x02099122u)) goto L29;
                    if (Recomp.TakePendingResume(0x02099124u)) goto L30;
                    if (Recomp.TakePendingResume(0x0209912Eu)) goto L31;
                    if (Recomp.TakePendingResume(0x0209913Cu)) goto L32;
                    if (Recomp.TakePendingResume(0x02099146u)) goto L33;
                    if (Recomp.TakePendingResume(0x02099150u)) goto L34;
                    if (Recomp.TakePendingResume(0x0209915Au)) goto L35;
                    if (Recomp.TakePendingResume(0x02099162u)) goto L36;
                    if (Recomp.TakePendingResume(0x0209916Cu)) goto L37;
                    if (Recomp.TakePendingResume(0x02099188u)) goto L38;
                    if (Recomp.TakePendingResume(0x0209918Au)) goto L39;
                    if (Recomp.TakePendingResume(0x02099194u)) goto L40;
                    if (Recomp.TakePendingResume(0x020991A2u)) goto L41;
                    if (Recomp.TakePendingResume(0x020991ACu)) goto L42;
                    if (Recomp.TakePendingResume(0x020991B6u)) goto L43;
                    if (Recomp.TakePendingResume(0x020991E0u)) goto L44;
                    if (Recomp.TakePendingResume(0x020991E8u)) goto L45;
                    if (Recomp.TakePendingResume(0x020991F2u)) goto L46;
                    if (Recomp.TakePendingResume(0x02099228u)) goto L47;
                    if (Recomp.TakePendingResume(0x0209922Au)) goto L48;
                    if (Recomp.TakePendingResume(0x02099234u)) goto L49;
                    if (Recomp.TakePendingResume(0x02099242u)) goto L50;
                    if (Recomp.TakePendingResume(0x0209924Cu)) goto L51;
                    if (Recomp.TakePendingResume(0x02099256u)) goto L52;
                    if (Recomp.TakePendingResume(0x02099282u)) goto L53;
                    if (Recomp.TakePendingResume(0x0209928Au)) goto L54;
                    if (Recomp.TakePendingResume(0x02099294u)) goto L55;
                    // 0x02099298 is L56, the shared return-0 block. A resume there runs only its
                    // event check, sets R0 = 0 and leaves through the epilogue.
                    if (Recomp.TakePendingResume(0x02099298u)) goto L56;
                    if (Recomp.TakePendingResume(0x0209929Cu)) goto L57;
                    if (Recomp.TakePendingResume(0x020992A2u)) goto L58;
                    if (Recomp.TakePendingResume(0x020992A6u)) goto L59;
                    if (Recomp.TakePendingResume(0x020992B2u)) goto L60;
                    if (Recomp.TakePendingResume(0x020992CAu)) goto L61;
                    if (Recomp.TakePendingResume(0x020992D2u)) goto L62;
                    if (Recomp.TakePendingResume(0x020992E0u)) goto L63;
                    if (Recomp.TakePendingResume(0x020992FEu)) goto L64;
                    if (Recomp.TakePendingResume(0x02099304u)) goto L65;
                    if (Recomp.TakePendingResume(0x0209930Au)) goto L66;
                    if (Recomp.TakePendingResume(0x02099318u)) goto L67;
                    if (Recomp.TakePendingResume(0x02099322u)) goto L68;
                    if (Recomp.TakePendingResume(0x02099324u)) goto L69;
                    if (Recomp.TakePendingResume(0x0209932Au)) goto L70;
                    if (Recomp.TakePendingResume(0x02099332u)) goto L71;
                    if (Recomp.TakePendingResume(0x02099336u)) goto L72;
                    if (Recomp.TakePendingResume(0x02099338u)) goto L73;
                    if (Recomp.TakePendingResume(0x0209934Au)) goto L74;
                    if (Recomp.TakePendingResume(0x02099368u)) goto L75;
                    if (Recomp.TakePendingResume(0x02099386u)) goto L76;
                    if (Recomp.TakePendingResume(0x02099390u)) goto L77;
                    if (Recomp.TakePendingResume(0x0209939Au)) goto L78;
                    if (Recomp.TakePendingResume(0x020993A2u)) goto L79;
                    if (Recomp.TakePendingResume(0x020993BEu)) goto L80;
                    if (Recomp.TakePendingResume(0x020993C0u)) goto L81;
                    if (Recomp.TakePendingResume(0x020993CAu)) goto L82;
                    if (Recomp.TakePendingResume(0x020993D8u)) goto L83;
                    if (Recomp.TakePendingResume(0x020993E2u)) goto L84;
                    if (Recomp.TakePendingResume(0x020993ECu)) goto L85;
                    if (Recomp.TakePendingResume(0x02099416u)) goto L86;
                    if (Recomp.TakePendingResume(0x02099422u)) goto L87;
                    if (Recomp.TakePendingResume(0x0209942Cu)) goto L88;
                    if (Recomp.TakePendingResume(0x02099434u)) goto L89;
                    if (Recomp.TakePendingResume(0x0209943Eu)) goto L90;
                    if (Recomp.TakePendingResume(0x02099444u)) goto L91;
                    if (Recomp.TakePendingResume(0x0209944Au)) goto L92;
                    if (Recomp.TakePendingResume(0x0209944Eu)) goto L93;
                    if (Recomp.TakePendingResume(0x02099480u)) goto L94;
                    if (Recomp.TakePendingResume(0x02099482u)) goto L95;
                    if (Recomp.TakePendingResume(0x02099486u)) goto L96;
                    if (Recomp.TakePendingResume(0x02099488u)) goto L97;
                    if (Recomp.TakePendingResume(0x02099496u)) goto L98;
                    if (Recomp.TakePendingResume(0x020994A0u)) goto L99;
                    if (Recomp.TakePendingResume(0x020994A2u)) goto L100;
                    if (Recomp.TakePendingResume(0x020994A8u)) goto L101;
                    if (Recomp.TakePendingResume(0x020994B0u)) goto L102;
                    if (Recomp.TakePendingResume(0x020994B4u)) goto L103;
                    if (Recomp.TakePendingResume(0x020994B6u)) goto L104;
                    if (Recomp.TakePendingResume(0x020994B8u)) goto L105;
                    if (Recomp.TakePendingResume(0x020994BAu)) goto L106;
                    if (Recomp.TakePendingResume(0x020994C0u)) goto L107;
                    if (Recomp.TakePendingResume(0x020994C4u)) goto L108;
                    if (Recomp.TakePendingResume(0x020994C6u)) goto L109;
                    if (Recomp.TakePendingResume(0x020994D2u)) goto L110;
                    if (Recomp.TakePendingResume(0x020994F0u)) goto L111;
                    if (Recomp.TakePendingResume(0x020994F2u)) goto L112;
                    if (Recomp.TakePendingResume(0x020994FCu)) goto L113;
                    if (Recomp.TakePendingResume(0x0209950Au)) goto L114;
                    if (Recomp.TakePendingResume(0x02099514u)) goto L115;
                    if (Recomp.TakePendingResume(0x0209951Eu)) goto L116;
                    if (Recomp.TakePendingResume(0x02099540u)) goto L117;
                    if (Recomp.TakePendingResume(0x02099556u)) goto L118;
                    if (Recomp.TakePendingResume(0x02099562u)) goto L119;
                    if (Recomp.TakePendingResume(0x0209956Eu)) goto L120;
                    if (Recomp.TakePendingResume(0x0209957Au)) goto L121;
                    if (Recomp.TakePendingResume(0x0209958Au)) goto L122;
                    if (Recomp.TakePendingResume(0x0209958Cu)) goto L123;
                    if (Recomp.TakePendingResume(0x02099596u)) goto L124;
                    if (Recomp.TakePendingResume(0x020995AEu)) goto L125;
                    if (Recomp.TakePendingResume(0x020995C0u)) goto L126;
                    if (Recomp.TakePendingResume(0x020995DEu)) goto L127;
                    if (Recomp.TakePendingResume(0x020995FAu)) goto L128;
                    if (Recomp.TakePendingResume(0x02099604u)) goto L129;
                    if (Recomp.TakePendingResume(0x0209960Eu)) goto L130;
                    if (Recomp.TakePendingResume(0x02099618u)) goto L131;
                    if (Recomp.TakePendingResume(0x0209961Eu)) goto L132;
                    if (Recomp.TakePendingResume(0x0209963Cu)) goto L133;
                    if (Recomp.TakePendingResume(0x0209963Eu)) goto L134;
                    if (Recomp.TakePendingResume(0x02099648u)) goto L135;
                    if (Recomp.TakePendingResume(0x02099656u)) goto L136;
                    if (Recomp.TakePendingResume(0x02099660u)) goto L137;
                    if (Recomp.TakePendingResume(0x0209966Au)) goto L138;
                    if (Recomp.TakePendingResume(0x02099692u)) goto L139;
                    if (Recomp.TakePendingResume(0x0209969Eu)) goto L140;
                    if (Recomp.TakePendingResume(0x020996AAu)) goto L141;
                    if (Recomp.TakePendingResume(0x020996B6u)) goto L142;
                    if (Recomp.TakePendingResume(0x020996C0u)) goto L143;
                    if (Recomp.TakePendingResume(0x020996DCu)) goto L144;
                    if (Recomp.TakePendingResume(0x020996DEu)) goto L145;
                    if (Recomp.TakePendingResume(0x020996E8u)) goto L146;
                    if (Recomp.TakePendingResume(0x020996F6u)) goto L147;
                    if (Recomp.TakePendingResume(0x02099700u)) goto L148;
                    if (Recomp.TakePendingResume(0x0209970Au)) goto L149;
                    if (Recomp.TakePendingResume(0x02099738u)) goto L150;
                    if (Recomp.TakePendingResume(0x02099742u)) goto L151;
                    if (Recomp.TakePendingResume(0x02099774u)) goto L152;
                    if (Recomp.TakePendingResume(0x02099782u)) goto L153;
                    if (Recomp.TakePendingResume(0x0209978Cu)) goto L154;
                    if (Recomp.TakePendingResume(0x0209979Cu)) goto L155;
                    if (Recomp.TakePendingResume(0x020997A6u)) goto L156;
                    if (Recomp.TakePendingResume(0x020997ACu)) goto L157;
                    if (Recomp.TakePendingResume(0x020997B2u)) goto L158;
                    // 0x020997B4 is L159, the epilogue itself. Resuming there pops the frame and
                    // returns whatever R0 holds at that moment.
                    if (Recomp.TakePendingResume(0x020997B4u)) goto L159;
                }
                // The first charge covers the prologue's instruction fetches. NoteBlock and the
                // NextEvent test then give pending events a chance to run before any register is
                // pushed.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F20u, 14, true) + CPUTiming.FetchCycles(0x02098F40u, 8, true);
                Recomp.NoteBlock(ctx, 0x02098F24u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02098F24u);
                // In the prologue, R3-R7 and LR are stored in ascending order at sp-24..sp-1, and
                // 456 more bytes are then reserved, 480 in all. If sp was S on entry, the
                // registers are at S-24..S-1 and the locals start at S-480. Offsets from the new
                // sp: 0 is incoming R1, 4 is incoming R3, 24 is the FUN_02098988 result, 28 is a
                // pointer used by the later cases, 32..64 hold masks and counters, and 80..83 hold
                // the mask table. Higher offsets are buffers handed to callees.
                uint v1 = ctx.R13;
                uint v2 = v1 - 24;
                NTRModern.ARM9.Memory.Write32(v2, ctx.R3);
                NTRModern.ARM9.Memory.Write32(v2 + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(v2 + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(v2 + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(v2 + 16, ctx.R7);
                // LR lands in the top slot, S-4. The epilogue reads this slot back as vT6 and
                // compares it with rra to tell a return from a jump, so a write to S-4 while the
                // method runs changes where control goes on exit.
                NTRModern.ARM9.Memory.Write32(v2 + 20, ctx.R14);
                // This refunds the cycles saved by issuing the six stores as one sequential burst.
                // It must stay paired with the six writes above.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 6, true);
                // R13 drops in two steps: 24 bytes for the pushed registers, then 456 for locals.
                // The epilogue undoes them in reverse, 456 before the register loads and 24 after.
                // Both constants must stay equal to the ones at L159, or the restored registers
                // come from the wrong slots.
                ctx.R13 = v1 - 24;
                ctx.R13 = ctx.R13 - 456;
                // The incoming R1 is kept at sp+0. L0 tests it to choose how R6 is set, L121
                // requires it to be nonzero, and L121 onwards passes it as a pointer.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                // ReadWordCycles charges the literal-pool read at the given address that supplies
                // the constant on the following line. The constant itself is written inline.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099210u);
                // R1 points at the four-byte source of the mask table. Its bytes are read at
                // offsets 0 to 3 with stores in between, so R2 is the only temporary, and R1
                // itself is overwritten by the last byte read.
                ctx.R1 = 0x020F0900;
                // R7 keeps the incoming R2 until a case overwrites it. L54 and L89 use it as a
                // pointer and fall back to a lookup when it is 0. L121 returns 0 when it is 0.
                ctx.R7 = ctx.R2;
                // The four bytes at 0x020F0900 are copied into sp+80..83 with their halves
                // swapped: source bytes a, b, c, d land as c, d, a, b. Row masks are later read at
                // sp+82+k (a for k = 0, b for k = 1) and column bytes at sp+80+k or sp+82+k, so
                // this order decides which source byte every lookup sees. Changing the store order
                // changes which candidates match.
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                // R5 takes the incoming R0 and stays the source record for the whole call. Byte 0
                // is compared with 8, byte 6 and byte 7 are indices, byte 8 is the case type and
                // byte 9 is a parameter.
                uint v3 = ctx.R0;
                uint v4 = 0;
                uint v5 = v3 + v4;
                // N, Z, C and V are stored in ctx even where no branch here reads them. They stay
                // visible to callees and after return. With 0 added, C and V always come out
                // false.
                ctx.C = v5 < v3;
                // V follows the signed-overflow rule for addition: the sign bit of (a ^ r) & (b ^
                // r) is set only when a and b share a sign that r lacks. For example, 0x7FFFFFFF +
                // 1 gives r = 0x80000000 and sets V. Every flag-setting add in this method uses
                // this form, and every subtract uses (a ^ b) & (a ^ r).
                ctx.V = (int)((v3 ^ v5) & (v4 ^ v5)) < 0;
                ctx.R5 = v5;
                // R0 stays at sp+80 while four byte stores go to offsets 2, 3, 0 and 1,
                // interleaved with the reads. Nothing else in this method writes sp+80 to sp+83,
                // so every later mask lookup sees exactly these bytes.
                ctx.R0 = ctx.R13 + 80;
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 2, (byte)(ctx.R2));
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 1);
                uint v6 = 0;
                // R4 becomes the list count and starts at 0. N and Z are set as a flag-setting
                // move of 0 sets them, and L0 sets Z again before this method next branches on it.
                ctx.N = (int)v6 < 0;
                ctx.Z = v6 == 0;
                ctx.R4 = v6;
                // The incoming R3 is kept at sp+4. L121 returns 0 when it is 0 and otherwise uses
                // it as the 64-bit multiplier before rounding.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R3);
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 3, (byte)(ctx.R2));
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 2);
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R2));
                // The last table byte replaces the pointer in R1. L0 reloads R1 from sp+0, so the
                // pointer is not needed again.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 3);
                NTRModern.ARM9.Memory.Write8(ctx.R0 + 1, (byte)(ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099214u);
                // Slot 0 of the list at 0x021A756C is cleared before anything else. The early
                // exits through L158 (from L1) and through L56 skip the terminator write at L157,
                // and they still leave a terminated, empty list because of this store.
                ctx.R0 = 0x021A756C;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R4));
                // Byte 6 of the source record is the argument to FUN_02098988. Its result is saved
                // at sp+24 on both branches that follow.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 6);
                // The call's branch cost is added before FUN_02098988 runs, so the callee starts
                // with Cycles already including it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
                // R14 holds the return address with bit 0 set, as the Thumb branch-and-link at
                // 0x02098F50 would leave it.
                ctx.R14 = 0x02098F51u;
                // The return address is registered for the duration of the call. If the callee
                // leaves the runtime unwinding, this frame returns at once unless TryResumeAt
                // accepts this same address. When it does, execution carries on at L0 as after an
                // ordinary return.
                Recomp.PushActiveCall(0x02098F50u);
                // FUN_02098988 receives byte 6 in R0 and returns in R0. Across every call, this
                // method relies on R4 to R7 coming back unchanged, as the ARM calling convention
                // has callees preserve R4 to R11. R4 is the count, R5 the source record, and R6
                // and R7 carry the scan state.
                Funcs.FUN_02098988(ctx);
                // PopActiveCall comes before the unwinding test, so the registration for this call
                // is removed whether the callee returned normally or left the runtime unwinding.
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098F50u)) return;
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F40u, 4, true);
                // The incoming R1 is read back from memory because R1 was reused for the table
                // pointer and for a table byte in the prologue.
                ctx.R1 = Loads.Word(ctx.R13);
                // This store comes before the test, so sp+24 holds the FUN_02098988 result on both
                // branches. L3 and the L142 case read the object back from here.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
                uint v7 = ctx.R1;
                ctx.Z = v7 == 0;
                // An incoming R1 of 0 selects the lookup path at L1. Otherwise R1 is stored at
                // sp+28, and R6 becomes 1 when byte 6 is 9 or more and 0 when it is not (R4 is
                // still 0 here). Example: byte 6 = 12 gives R6 = 1, and byte 6 = 4 gives R6 = 0.
                if (ctx.Z)
                {
                    // On this lookup path R6 is not yet set. L3 sets it from the entry table once
                    // the object's own routine has run and sp+28 has been filled.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F68u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F40u, 4, true) + CPUTiming.FetchCycles(0x02098F60u, 2, true);
                    ctx.R0 = ctx.R1;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 6);
                    // R6 = 1 is loaded before the compare, so the taken branch needs no second
                    // move. Only the fall-through path changes R6, to 0.
                    ctx.R6 = 1;
                    uint v8 = ctx.R0;
                    uint v9 = 9;
                    ctx.C = v8 >= v9;
                    if (ctx.C)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F8Cu, true);
                        goto L4;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F60u, 2, true);
                    ctx.R6 = ctx.R4;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F8Cu, true);
                    goto L4;
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F60u, 2, true);
                uint v10 = ctx.R0;
                uint v11 = 0;
                // The result is moved into R1 with an add of 0 so that Z reflects it. R0 keeps the
                // same value and is the object whose table L2 reads.
                uint v12 = v10 + v11;
                ctx.N = (int)v12 < 0;
                ctx.Z = v12 == 0;
                ctx.C = v12 < v10;
                ctx.V = (int)((v10 ^ v12) & (v11 ^ v12)) < 0;
                ctx.R1 = v12;
                // When the incoming R1 was 0 and FUN_02098988 also returned 0, the count is 0 and
                // the method returns straight away. Nothing beyond slot 0 has been written.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F70u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F60u, 2, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997B2u, true);
                    // R14 is written as a branch-and-link at this address would leave it (bit 0
                    // set). L161 later reads bit 0 of R14.
                    ctx.R14 = 0x02098F71u;
                    goto L158;
                }
                L2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F60u, 3, true);
                // R0 still holds the object returned by FUN_02098988. Its first word points at a
                // table of code addresses, the word at offset 12 of that table is the routine
                // called, and the object stays in R0 as that routine's argument.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint v13 = ctx.R1;
                ctx.R14 = 0x02098F77u;
                // The Thumb flag for the cycle charge comes from bit 0 of the called address. The
                // target is resolved at run time through LookupFunc.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v13, (v13 & 0x1u) != 0u);
                ctx.R14 = 0x02098F77u;
                // This indirect call goes through the object's first word at offset 12 and is not
                // bracketed by PushActiveCall. Its resume point is still 0x02098F76.
                Recomp.LookupFunc(v13)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02098F76u)) return;
                L3:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F60u, 5, true) + CPUTiming.FetchCycles(0x02098F80u, 6, true);
                // sp+28 is written twice. Only the result plus 36 survives, and it takes the place
                // the incoming R1 fills on the other path.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
                ctx.R0 = ctx.R0 + 36;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
                // R0 is reloaded from sp+24 because the indirect call replaced it with its own
                // result, which now lives only at sp+28, advanced by 36.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                // The source category is byte 14 of the 176-byte entries at 0x021A5EE8, indexed by
                // byte 109 of the found object (0x021A5EF6 is 0x021A5EE8 + 14). Example: byte 109
                // = 3 reads 0x021A5EF6 + 528. R6 later selects the row mask with it.
                ctx.R0 = ctx.R0 + 109;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                // The product stays small: a byte of at most 255 times 176 is at most 44880, so
                // the 32-bit multiply cannot wrap.
                uint v14 = ctx.R0 * ctx.R2;
                ctx.R2 = v14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099218u);
                ctx.R0 = 0x021A5EF6;
                // On this path R6 is a byte taken from the entry table, while the other path gives
                // 0 or 1. Either way, the cases below add it to sp+82 to pick the row mask.
                ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                L4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F80u, 3, true);
                // Byte 8 of the source record selects the case. Values above 43 go straight to
                // L157 and return an empty list. The compare is unsigned, so every value from 44
                // to 255 lands there.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 8);
                uint v15 = ctx.R0;
                uint v16 = 43;
                uint v17 = v15 - v16;
                ctx.Z = v17 == 0;
                ctx.C = v15 >= v16;
                if (!ctx.C || ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F96u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F80u, 2, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                    ctx.R14 = 0x02098F97u;
                    goto L157;
                }
                L5:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098F80u, 5, true) + CPUTiming.FetchCycles(0x02098FA0u, 1, true);
                // The halfword table follows this block. Type t reads the halfword at 0x02098F9C +
                // 2t + 6, that is 0x02098FA2 + 2t, and adds it to 0x02098FA4. Example: t = 3 reads
                // 0x02098FA8, and an offset of 0x0056 gives 0x02098FFA, which is L6.
                ctx.R0 = ctx.R0 + ctx.R0;
                ctx.R0 = ctx.R0 + 0x02098F9C;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                // Shifting left 16 and then arithmetic right 16 sign-extends the halfword. 0xFFF0
                // becomes -16, so a target below 0x02098FA4 can also be reached.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                // v18 keeps bit 0 as the table gives it. The switch masks that bit off and
                // JumpCycles is told Thumb in any case, so the bit has no effect on which label
                // runs.
                uint v18 = 0x02098FA4u + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v18, true);
                // Only these targets are known. A table entry that leads anywhere else throws
                // SwitchError rather than continuing.
                switch (v18 & ~1u)
                {
                    case 0x02098FFAu: goto L6;
                    case 0x02099004u: goto L7;
                    case 0x020990A0u: goto L17;
                    case 0x020990FEu: goto L27;
                    case 0x02099162u: goto L36;
                    case 0x020991E8u: goto L45;
                    case 0x0209928Au: goto L54;
                    case 0x02099434u: goto L89;
                    case 0x0209957Au: goto L121;
                    case 0x020996B6u: goto L142;
                    case 0x020997ACu: goto L157;
                }
                // SwitchError is thrown rather than returned, so no epilogue runs: R13 still
                // points at the locals and R3 to R7 are not restored from the frame.
                throw Recomp.SwitchError("FUN_02098F24", 0x02098FA0u, v18);
                L6:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02098FE0u, 3, true) + CPUTiming.FetchCycles(0x02099000u, 2, true);
                // In the single-entry case, byte 7 of the source record becomes the whole list and
                // the count becomes 1. No candidate is checked, and L157 writes the terminator at
                // slot 1.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 7);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099214u);
                ctx.R0 = 0x021A756C;
                ctx.R4 = ctx.R4 + 1;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L7:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099000u, 5, true);
                // The row mask for this scan is the byte at sp+82+R6: source byte a when R6 is 0,
                // b when R6 is 1. It is saved at sp+32 because R6 is reused as the record offset
                // in the loop.
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                // R7 is the scan index i and runs 0 to 18. This case never reads the incoming R2
                // that R7 held, so overwriting it loses nothing the case needs.
                ctx.R7 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
                L8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099000u, 9, true) + CPUTiming.FetchCycles(0x02099020u, 3, true);
                Recomp.NoteBlock(ctx, 0x0209900Eu);
                // The event check sits at the loop head, so it runs once per candidate, 19 times
                // in a full scan. The block after it recomputes R0 and R1 before using them.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209900Eu);
                // Candidate i's record is at the word at 0x021A752C + 20, plus i * 288 (18 << 4).
                // Example: i = 2 gives base + 576. Every scan in this method uses the same
                // 288-byte stride.
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                // R6 becomes the byte offset i * 288. The multiply copies i into R6 first, so R7
                // keeps the index for the append at the end of the pass. Example: i = 5 gives R6 =
                // 1440.
                ctx.R6 = ctx.R7;
                uint v19 = ctx.R0 * ctx.R6;
                ctx.R6 = v19;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                // The list base is loaded afresh here and again before each later use in the pass.
                // A callee that changes the word at 0x021A752C + 20 therefore moves every later
                // read with it.
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                // Bit 0 of the word at +104 must be set. Shifting left then right by 31 isolates
                // it: 0x...5 gives 1 and 0x...4 gives 0. Records without it are skipped before any
                // call.
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                // Z is set when the isolated bit is 1. That branch loads R1 = 1, while L9 loads R1
                // = 0, turning the bit into a 0 or 1 value that L10 tests.
                uint v20 = ctx.R1 - 1u;
                ctx.Z = v20 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209902Au, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099020u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209902Cu, true);
                    goto L10;
                }
                L9:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099020u, 1, true);
                ctx.R1 = 0;
                L10:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099020u, 2, true);
                // Comparing R1 with 0 sets all four flags as a compare does. Only Z decides here,
                // and a clear bit goes straight to L15 to advance i.
                uint v21 = ctx.R1;
                uint v22 = 0;
                uint v23 = v21 - v22;
                ctx.N = (int)v23 < 0;
                ctx.Z = v23 == 0;
                ctx.C = v21 >= v22;
                ctx.V = (int)((v21 ^ v22) & (v21 ^ v23)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099082u, true);
                    goto L15;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099020u, 3, true);
                // This is a virtual call at offset 20 of the candidate's table. A result of 0
                // skips the candidate.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v24 = ctx.R1;
                ctx.R14 = 0x02099037u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v24, (v24 & 0x1u) != 0u);
                ctx.R14 = 0x02099037u;
                // R0 still points at the candidate record, so it is the argument the routine at
                // offset 20 receives.
                Recomp.LookupFunc(v24)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099036u)) return;
                L11:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099020u, 2, true);
                uint v25 = ctx.R0;
                ctx.Z = v25 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099082u, true);
                    goto L15;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099020u, 3, true) + CPUTiming.FetchCycles(0x02099040u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                // R0 is rebuilt as base plus R6 instead of being kept, because the indirect call
                // returned its result in R0.
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v26 = ctx.R0;
                uint v27 = ctx.R6;
                uint v28 = v26 + v27;
                ctx.N = (int)v28 < 0;
                ctx.Z = v28 == 0;
                ctx.C = v28 < v26;
                ctx.V = (int)((v26 ^ v28) & (v27 ^ v28)) < 0;
                ctx.R0 = v28;
                // A nonzero result from FUN_020A3C08 lets the candidate through only when byte 0
                // of the source record is 8. A result of 0 goes on to FUN_020A2CF8 unchanged.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x02099045u;
                Recomp.PushActiveCall(0x02099044u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099044u)) return;
                L12:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099040u, 2, true);
                uint v29 = ctx.R0;
                ctx.Z = v29 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209904Eu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099040u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v30 = ctx.R0 - 8u;
                    ctx.Z = v30 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099082u, true);
                        goto L15;
                    }
                }
                L13:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099040u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v31 = ctx.R0;
                uint v32 = ctx.R6;
                uint v33 = v31 + v32;
                ctx.N = (int)v33 < 0;
                ctx.Z = v33 == 0;
                ctx.C = v33 < v31;
                ctx.V = (int)((v31 ^ v33) & (v32 ^ v33)) < 0;
                ctx.R0 = v33;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x02099059u;
                Recomp.PushActiveCall(0x02099058u);
                // FUN_020A2CF8 must return nonzero for the candidate to be kept.
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099058u)) return;
                L14:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099040u, 2, true);
                uint v34 = ctx.R0;
                ctx.Z = v34 == 0;
                // A zero from FUN_020A2CF8 drops the candidate before the category lookup, so the
                // entry table at 0x021A5EE8 is read only for records that passed every call.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099082u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099040u, 2, true) + CPUTiming.FetchCycles(0x02099060u, 14, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                    ctx.R0 = 0x021A752C;
                    ctx.R0 = Loads.Word(ctx.R0 + 20);
                    ctx.R0 = ctx.R0 + ctx.R6;
                    ctx.R0 = ctx.R0 + 109;
                    // The candidate's category is byte 14 of its 176-byte entry, the same lookup
                    // as for the source. It indexes sp+80, and the byte found there must share a
                    // set bit with the row mask at sp+32.
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R0 = 176;
                    ctx.R2 = ctx.R1;
                    uint v35 = ctx.R0 * ctx.R2;
                    ctx.R2 = v35;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099220u);
                    ctx.R0 = 0x021A5EE8;
                    ctx.R0 = ctx.R0 + ctx.R2;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                    ctx.R0 = ctx.R13 + 80;
                    // The column byte is read at sp+80 + category. With the table stored as c, d,
                    // a, b, category 0 reads c, 1 reads d, 2 reads a and 3 reads b.
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                    // sp+32 is the row mask saved at L7. Example: a row mask of 0x05 and a column
                    // byte of 0x04 share bit 2, so the index is kept. A column byte of 0x0A shares
                    // no bit, and the candidate is dropped.
                    ctx.R0 = Loads.Word(ctx.R13 + 32);
                    uint v36 = ctx.R0 & ctx.R1;
                    ctx.Z = v36 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099082u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099060u, 2, true) + CPUTiming.FetchCycles(0x02099080u, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099224u);
                        ctx.R0 = 0x021A756C;
                        // This appends index i and increments the count. The loop runs at most 19
                        // times, so the list uses at most slots 0..18 plus the terminator at slot
                        // 19. Example: matches at 3 and 7 leave bytes 3, 7 and a count of 2.
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R7));
                        ctx.R4 = ctx.R4 + 1;
                    }
                }
                L15:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099080u, 3, true);
                // The loop continues while i < 19 as a signed compare (N != V after subtracting
                // 19), so i runs 0..18.
                ctx.R7 = ctx.R7 + 1;
                uint v37 = ctx.R7;
                uint v38 = 19;
                uint v39 = v37 - v38;
                ctx.N = (int)v39 < 0;
                ctx.V = (int)((v37 ^ v38) & (v37 ^ v39)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209900Eu, true);
                    goto L8;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099080u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099224u);
                // R5 is repointed at the list. The source record is not read again in this case,
                // which from here only narrows the list and ends at L157.
                ctx.R5 = 0x021A756C;
                uint v40 = ctx.R4;
                uint v41 = 0;
                uint v42 = v40 - v41;
                ctx.Z = v42 == 0;
                ctx.V = (int)((v40 ^ v41) & (v40 ^ v42)) < 0;
                // With no match, control goes to L157 and the count stays 0. Otherwise the list is
                // narrowed to a single entry below.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990FCu, true);
                    goto L26;
                }
                // The count is nonzero here, since a count of 0 branched to L26 just above, so
                // FUN_02087174 is never given 0 from this point.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099080u, 4, true);
                // The count is zero-extended to 16 bits by shifting left then right by 16 (3 stays
                // 3). That value is the argument to FUN_02087174, whose result is used as a list
                // index.
                ctx.R0 = ctx.R4 << 16;
                uint v43 = ctx.R0 >> 16;
                ctx.N = (int)v43 < 0;
                ctx.Z = v43 == 0;
                // For a logical shift right by 16, the carry is bit 15 of the value before the
                // shift, the last bit moved out.
                ctx.C = (ctx.R0 & 0x00008000u) != 0u;
                ctx.R0 = v43;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174u, true);
                ctx.R14 = 0x02099097u;
                Recomp.PushActiveCall(0x02099096u);
                // FUN_02087174 gets the count in R0, for example 3 after three matches, and its R0
                // result picks which listed index survives.
                Funcs.FUN_02087174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099096u)) return;
                L16:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099080u, 5, true);
                // The entry at the returned index is copied into slot 0 and the count becomes 1,
                // so this case yields at most one index. The returned value has to be below the
                // old count to land on a filled slot.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099214u);
                ctx.R0 = 0x021A756C;
                // The count is set to 1 outright, not incremented. L157 then writes the terminator
                // at slot 1, over the second listed index when there was one.
                ctx.R4 = 1;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)(ctx.R1));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L17:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990A0u, 1, true);
                // This is the plain scan. It applies the same record checks as L8 but no mask
                // test, and every candidate that passes them is listed.
                ctx.R6 = 0;
                L18:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990A0u, 12, true);
                // The event check at each loop head lets pending events run between candidates.
                // Without it a 19-step scan could run past NextEvent.
                Recomp.NoteBlock(ctx, 0x020990A2u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020990A2u);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                // In this loop R6 is the index and R7 the byte offset, the reverse of L7's loop,
                // so the append at L24 stores R6. Example: i = 2 gives R7 = 576.
                ctx.R7 = ctx.R6;
                uint v44 = ctx.R0 * ctx.R7;
                ctx.R7 = v44;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R7;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v45 = ctx.R1 - 1u;
                ctx.Z = v45 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990BEu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990A0u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990C0u, true);
                    goto L20;
                }
                L19:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990A0u, 1, true);
                ctx.R1 = 0;
                L20:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990C0u, 2, true);
                uint v46 = ctx.R1;
                uint v47 = 0;
                uint v48 = v46 - v47;
                ctx.N = (int)v48 < 0;
                ctx.Z = v48 == 0;
                ctx.C = v46 >= v47;
                ctx.V = (int)((v46 ^ v47) & (v46 ^ v48)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990F6u, true);
                    goto L25;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990C0u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v49 = ctx.R1;
                ctx.R14 = 0x020990CBu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v49, (v49 & 0x1u) != 0u);
                ctx.R14 = 0x020990CBu;
                // As in L10, the routine at offset 20 of the candidate's table is called with the
                // record in R0, and a zero result skips to L25.
                Recomp.LookupFunc(v49)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020990CAu)) return;
                L21:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990C0u, 2, true);
                uint v50 = ctx.R0;
                ctx.Z = v50 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990F6u, true);
                    goto L25;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990C0u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v51 = ctx.R0;
                uint v52 = ctx.R7;
                uint v53 = v51 + v52;
                ctx.N = (int)v53 < 0;
                ctx.Z = v53 == 0;
                ctx.C = v53 < v51;
                ctx.V = (int)((v51 ^ v53) & (v52 ^ v53)) < 0;
                ctx.R0 = v53;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x020990D9u;
                Recomp.PushActiveCall(0x020990D8u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020990D8u)) return;
                L22:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990C0u, 2, true);
                uint v54 = ctx.R0;
                ctx.Z = v54 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990E2u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990C0u, 2, true) + CPUTiming.FetchCycles(0x020990E0u, 1, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v55 = ctx.R0 - 8u;
                    ctx.Z = v55 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990F6u, true);
                        goto L25;
                    }
                }
                L23:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990E0u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v56 = ctx.R0;
                uint v57 = ctx.R7;
                uint v58 = v56 + v57;
                ctx.N = (int)v58 < 0;
                ctx.Z = v58 == 0;
                ctx.C = v58 < v56;
                ctx.V = (int)((v56 ^ v58) & (v57 ^ v58)) < 0;
                ctx.R0 = v58;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x020990EDu;
                Recomp.PushActiveCall(0x020990ECu);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020990ECu)) return;
                L24:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990E0u, 2, true);
                uint v59 = ctx.R0;
                ctx.Z = v59 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990F6u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990E0u, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099224u);
                    ctx.R0 = 0x021A756C;
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R6));
                    ctx.R4 = ctx.R4 + 1;
                }
                L25:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990E0u, 3, true);
                // R6 runs 0 to 18. After i = 18 the signed test fails, and control falls into L26
                // and on to L157.
                ctx.R6 = ctx.R6 + 1;
                uint v60 = ctx.R6;
                uint v61 = 19;
                uint v62 = v60 - v61;
                ctx.N = (int)v62 < 0;
                ctx.V = (int)((v60 ^ v61) & (v60 ^ v62)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020990A2u, true);
                    goto L18;
                }
                L26:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990E0u, 1, true);
                // L26 is shared: L7's scan jumps here when its count is 0, and L17's scan falls in
                // after its last pass. Both then write the terminator at slot R4.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L27:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020990E0u, 1, true);
                // This scan is like L17, but the candidate whose index equals byte 6 of the source
                // record is skipped before any of its checks run.
                ctx.R6 = 0;
                L28:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099100u, 3, true);
                Recomp.NoteBlock(ctx, 0x02099100u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02099100u);
                // Byte 6 is re-read on every pass because R0 is overwritten inside the loop.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 6);
                uint v63 = ctx.R0 - ctx.R6;
                ctx.Z = v63 == 0;
                // The skip goes straight to L35, which only advances R6. R7 keeps the offset from
                // the previous pass until the next pass recomputes it.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209915Au, true);
                    goto L35;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099100u, 12, true);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R7 = ctx.R6;
                uint v64 = ctx.R0 * ctx.R7;
                ctx.R7 = v64;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R7;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v65 = ctx.R1 - 1u;
                ctx.Z = v65 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099122u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099100u, 1, true) + CPUTiming.FetchCycles(0x02099120u, 1, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099124u, true);
                    goto L30;
                }
                L29:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099120u, 1, true);
                ctx.R1 = 0;
                L30:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099120u, 2, true);
                uint v66 = ctx.R1;
                uint v67 = 0;
                uint v68 = v66 - v67;
                ctx.N = (int)v68 < 0;
                ctx.Z = v68 == 0;
                ctx.C = v66 >= v67;
                ctx.V = (int)((v66 ^ v67) & (v66 ^ v68)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209915Au, true);
                    goto L35;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099120u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v69 = ctx.R1;
                ctx.R14 = 0x0209912Fu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v69, (v69 & 0x1u) != 0u);
                ctx.R14 = 0x0209912Fu;
                Recomp.LookupFunc(v69)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209912Eu)) return;
                L31:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099120u, 2, true);
                uint v70 = ctx.R0;
                ctx.Z = v70 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209915Au, true);
                    goto L35;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099120u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v71 = ctx.R0;
                uint v72 = ctx.R7;
                uint v73 = v71 + v72;
                ctx.N = (int)v73 < 0;
                ctx.Z = v73 == 0;
                ctx.C = v73 < v71;
                ctx.V = (int)((v71 ^ v73) & (v72 ^ v73)) < 0;
                ctx.R0 = v73;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x0209913Du;
                Recomp.PushActiveCall(0x0209913Cu);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209913Cu)) return;
                L32:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099120u, 2, true);
                uint v74 = ctx.R0;
                ctx.Z = v74 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099146u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099140u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v75 = ctx.R0 - 8u;
                    ctx.Z = v75 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209915Au, true);
                        goto L35;
                    }
                }
                L33:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099140u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v76 = ctx.R0;
                uint v77 = ctx.R7;
                uint v78 = v76 + v77;
                ctx.N = (int)v78 < 0;
                ctx.Z = v78 == 0;
                ctx.C = v78 < v76;
                ctx.V = (int)((v76 ^ v78) & (v77 ^ v78)) < 0;
                ctx.R0 = v78;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x02099151u;
                Recomp.PushActiveCall(0x02099150u);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099150u)) return;
                L34:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099140u, 2, true);
                uint v79 = ctx.R0;
                ctx.Z = v79 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209915Au, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099140u, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099224u);
                    ctx.R0 = 0x021A756C;
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R6));
                    ctx.R4 = ctx.R4 + 1;
                }
                L35:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099140u, 3, true);
                ctx.R6 = ctx.R6 + 1;
                uint v80 = ctx.R6;
                uint v81 = 19;
                uint v82 = v80 - v81;
                ctx.N = (int)v82 < 0;
                ctx.V = (int)((v80 ^ v81) & (v80 ^ v82)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099100u, true);
                    goto L28;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099160u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L36:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099160u, 5, true);
                // The row mask is kept at sp+36. The column byte comes from sp+80 + category, as
                // in L7, but here every match is kept instead of being narrowed to one.
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                // R7 is the index for this scan and R6 the offset, as in L7. This case does not
                // read the incoming R2 that R7 held.
                ctx.R7 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
                L37:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099160u, 10, true) + CPUTiming.FetchCycles(0x02099180u, 2, true);
                Recomp.NoteBlock(ctx, 0x0209916Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209916Cu);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R6 = ctx.R7;
                uint v83 = ctx.R0 * ctx.R6;
                ctx.R6 = v83;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v84 = ctx.R1 - 1u;
                ctx.Z = v84 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099188u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099180u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209918Au, true);
                    goto L39;
                }
                L38:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099180u, 1, true);
                ctx.R1 = 0;
                L39:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099180u, 2, true);
                uint v85 = ctx.R1;
                uint v86 = 0;
                uint v87 = v85 - v86;
                ctx.N = (int)v87 < 0;
                ctx.Z = v87 == 0;
                ctx.C = v85 >= v86;
                ctx.V = (int)((v85 ^ v86) & (v85 ^ v87)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991E0u, true);
                    goto L44;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099180u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v88 = ctx.R1;
                ctx.R14 = 0x02099195u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v88, (v88 & 0x1u) != 0u);
                ctx.R14 = 0x02099195u;
                Recomp.LookupFunc(v88)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099194u)) return;
                L40:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099180u, 2, true);
                uint v89 = ctx.R0;
                ctx.Z = v89 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991E0u, true);
                    goto L44;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099180u, 4, true) + CPUTiming.FetchCycles(0x020991A0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v90 = ctx.R0;
                uint v91 = ctx.R6;
                uint v92 = v90 + v91;
                ctx.N = (int)v92 < 0;
                ctx.Z = v92 == 0;
                ctx.C = v92 < v90;
                ctx.V = (int)((v90 ^ v92) & (v91 ^ v92)) < 0;
                ctx.R0 = v92;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x020991A3u;
                Recomp.PushActiveCall(0x020991A2u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020991A2u)) return;
                L41:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991A0u, 2, true);
                uint v93 = ctx.R0;
                ctx.Z = v93 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991ACu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991A0u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v94 = ctx.R0 - 8u;
                    ctx.Z = v94 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991E0u, true);
                        goto L44;
                    }
                }
                L42:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991A0u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v95 = ctx.R0;
                uint v96 = ctx.R6;
                uint v97 = v95 + v96;
                ctx.N = (int)v97 < 0;
                ctx.Z = v97 == 0;
                ctx.C = v97 < v95;
                ctx.V = (int)((v95 ^ v97) & (v96 ^ v97)) < 0;
                ctx.R0 = v97;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x020991B7u;
                Recomp.PushActiveCall(0x020991B6u);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020991B6u)) return;
                L43:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991A0u, 2, true);
                uint v98 = ctx.R0;
                ctx.Z = v98 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991E0u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991A0u, 3, true) + CPUTiming.FetchCycles(0x020991C0u, 13, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                    ctx.R0 = 0x021A752C;
                    ctx.R0 = Loads.Word(ctx.R0 + 20);
                    ctx.R0 = ctx.R0 + ctx.R6;
                    ctx.R0 = ctx.R0 + 109;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R0 = 176;
                    ctx.R2 = ctx.R1;
                    uint v99 = ctx.R0 * ctx.R2;
                    ctx.R2 = v99;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099220u);
                    ctx.R0 = 0x021A5EE8;
                    ctx.R0 = ctx.R0 + ctx.R2;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                    ctx.R0 = ctx.R13 + 80;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                    ctx.R0 = Loads.Word(ctx.R13 + 36);
                    uint v100 = ctx.R0 & ctx.R1;
                    ctx.Z = v100 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991E0u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991C0u, 3, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099224u);
                        ctx.R0 = 0x021A756C;
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R7));
                        ctx.R4 = ctx.R4 + 1;
                    }
                }
                L44:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991E0u, 3, true);
                ctx.R7 = ctx.R7 + 1;
                uint v101 = ctx.R7;
                uint v102 = 19;
                uint v103 = v101 - v102;
                ctx.N = (int)v103 < 0;
                ctx.V = (int)((v101 ^ v102) & (v101 ^ v103)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209916Cu, true);
                    goto L37;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991E0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L45:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991E0u, 5, true);
                // The row mask goes to sp+40 here. Each scan case keeps its mask in its own slot
                // (32, 36, 40, 48, 52 or 60), and the L121 case keeps it in R7. Only one case runs
                // per call.
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                ctx.R7 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 40, ctx.R0);
                L46:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020991E0u, 7, true) + CPUTiming.FetchCycles(0x02099200u, 5, true);
                Recomp.NoteBlock(ctx, 0x020991F2u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020991F2u);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R6 = ctx.R7;
                uint v104 = ctx.R0 * ctx.R6;
                ctx.R6 = v104;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209921Cu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v105 = ctx.R1 - 1u;
                ctx.Z = v105 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099228u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099200u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209922Au, true);
                    goto L48;
                }
                L47:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099220u, 1, true);
                ctx.R1 = 0;
                L48:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099220u, 2, true);
                uint v106 = ctx.R1;
                uint v107 = 0;
                uint v108 = v106 - v107;
                ctx.N = (int)v108 < 0;
                ctx.Z = v108 == 0;
                ctx.C = v106 >= v107;
                ctx.V = (int)((v106 ^ v107) & (v106 ^ v108)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099282u, true);
                    goto L53;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099220u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v109 = ctx.R1;
                ctx.R14 = 0x02099235u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v109, (v109 & 0x1u) != 0u);
                ctx.R14 = 0x02099235u;
                Recomp.LookupFunc(v109)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099234u)) return;
                L49:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099220u, 2, true);
                uint v110 = ctx.R0;
                ctx.Z = v110 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099282u, true);
                    goto L53;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099220u, 4, true) + CPUTiming.FetchCycles(0x02099240u, 1, true);
                // The literal for 0x021A752C is charged at 0x02099534 from here on, in place of
                // 0x0209921C. Only the cycle charge depends on that address, not the value loaded.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v111 = ctx.R0;
                uint v112 = ctx.R6;
                uint v113 = v111 + v112;
                ctx.N = (int)v113 < 0;
                ctx.Z = v113 == 0;
                ctx.C = v113 < v111;
                ctx.V = (int)((v111 ^ v113) & (v112 ^ v113)) < 0;
                ctx.R0 = v113;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x02099243u;
                Recomp.PushActiveCall(0x02099242u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099242u)) return;
                L50:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099240u, 2, true);
                uint v114 = ctx.R0;
                ctx.Z = v114 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209924Cu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099240u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v115 = ctx.R0 - 8u;
                    ctx.Z = v115 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099282u, true);
                        goto L53;
                    }
                }
                L51:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099240u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v116 = ctx.R0;
                uint v117 = ctx.R6;
                uint v118 = v116 + v117;
                ctx.N = (int)v118 < 0;
                ctx.Z = v118 == 0;
                ctx.C = v118 < v116;
                ctx.V = (int)((v116 ^ v118) & (v117 ^ v118)) < 0;
                ctx.R0 = v118;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x02099257u;
                Recomp.PushActiveCall(0x02099256u);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099256u)) return;
                L52:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099240u, 2, true);
                uint v119 = ctx.R0;
                ctx.Z = v119 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099282u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099240u, 3, true) + CPUTiming.FetchCycles(0x02099260u, 14, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                    ctx.R0 = 0x021A752C;
                    ctx.R0 = Loads.Word(ctx.R0 + 20);
                    ctx.R0 = ctx.R0 + ctx.R6;
                    ctx.R0 = ctx.R0 + 109;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R0 = 176;
                    ctx.R2 = ctx.R1;
                    uint v120 = ctx.R0 * ctx.R2;
                    ctx.R2 = v120;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099538u);
                    ctx.R0 = 0x021A5EE8;
                    ctx.R0 = ctx.R0 + ctx.R2;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                    // Unlike L7 and L36, the column byte is read at sp+82 + category. Category 0
                    // reads a and 1 reads b, the same two bytes the row mask comes from.
                    ctx.R0 = ctx.R13 + 80;
                    ctx.R0 = ctx.R0 + 2;
                    ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                    // For the candidate to match, the row mask from sp+40 and the column byte from
                    // sp+82 + category must share a set bit.
                    ctx.R0 = Loads.Word(ctx.R13 + 40);
                    uint v121 = ctx.R0 & ctx.R1;
                    ctx.Z = v121 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099282u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099260u, 2, true) + CPUTiming.FetchCycles(0x02099280u, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209953Cu);
                        ctx.R0 = 0x021A756C;
                        // As in L36, every match is appended. Only the column offset differs
                        // between the two scans.
                        NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R7));
                        ctx.R4 = ctx.R4 + 1;
                    }
                }
                L53:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 3, true);
                ctx.R7 = ctx.R7 + 1;
                uint v122 = ctx.R7;
                uint v123 = 19;
                uint v124 = v122 - v123;
                ctx.N = (int)v124 < 0;
                ctx.V = (int)((v122 ^ v123) & (v122 ^ v124)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020991F2u, true);
                    goto L46;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L54:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 2, true);
                // If R7 (the incoming R2) is 0, the object is found through byte 7 of the source
                // record and its offset-12 result plus 36 is used instead. If FUN_02098988 returns
                // 0, the method returns 0 at once.
                uint v125 = ctx.R7;
                uint v126 = 0;
                uint v127 = v125 - v126;
                ctx.N = (int)v127 < 0;
                ctx.Z = v127 == 0;
                ctx.C = v125 >= v126;
                ctx.V = (int)((v125 ^ v126) & (v125 ^ v127)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020992A6u, true);
                    goto L59;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 3, true);
                // Byte 7 of the source record is the argument here, where the prologue passed byte
                // 6.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 7);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
                ctx.R14 = 0x02099295u;
                Recomp.PushActiveCall(0x02099294u);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099294u)) return;
                L55:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 2, true);
                uint v128 = ctx.R0;
                uint v129 = 0;
                uint v130 = v128 - v129;
                ctx.N = (int)v130 < 0;
                ctx.Z = v130 == 0;
                ctx.C = v128 >= v129;
                ctx.V = (int)((v128 ^ v129) & (v128 ^ v130)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209929Cu, true);
                    goto L57;
                }
                L56:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 2, true);
                // L56 has its own event check because L90 and L122, further on, branch back to it.
                Recomp.NoteBlock(ctx, 0x02099298u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02099298u);
                // This is the shared early exit. It returns 0 straight through the epilogue,
                // skipping L157; slot 0 was cleared at entry. L90 and L122 also branch here.
                uint v131 = 0;
                ctx.N = (int)v131 < 0;
                ctx.Z = v131 == 0;
                ctx.R0 = v131;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997B4u, true);
                goto L159;
                L57:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099280u, 2, true) + CPUTiming.FetchCycles(0x020992A0u, 1, true);
                // As at L2, the routine at offset 12 of the object's table is called with the
                // object in R0.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint v132 = ctx.R1;
                ctx.R14 = 0x020992A3u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v132, (v132 & 0x1u) != 0u);
                ctx.R14 = 0x020992A3u;
                Recomp.LookupFunc(v132)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020992A2u)) return;
                L58:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992A0u, 2, true);
                // R7 takes the result plus 36, the same adjustment L3 makes before storing sp+28.
                ctx.R7 = ctx.R0;
                ctx.R7 = ctx.R7 + 36;
                L59:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992A0u, 6, true);
                // R0 takes the pointer, and R7 is reused for sp+408, the buffer FUN_01FF8FC0 fills
                // from that pointer and the one at sp+28.
                ctx.R0 = ctx.R7;
                ctx.R7 = ctx.R13 + 408;
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                uint v133 = ctx.R7;
                uint v134 = 0;
                uint v135 = v133 + v134;
                ctx.N = (int)v135 < 0;
                ctx.Z = v135 == 0;
                ctx.C = v135 < v133;
                ctx.V = (int)((v133 ^ v135) & (v134 ^ v135)) < 0;
                // From here R7 stays equal to sp+408 until L74 clears it. L61 and L62 pass it as
                // the sp+408 triple, and L75 rebuilds that address directly.
                ctx.R2 = v135;
                // Calls to the routines at 0x01FF.... charge a flat 2 cycles here instead of using
                // JumpCycles.
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020992B3u;
                Recomp.PushActiveCall(0x020992B2u);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020992B2u)) return;
                L60:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992A0u, 7, true) + CPUTiming.FetchCycles(0x020992C0u, 5, true);
                // The sp+408 pair, turned a quarter, goes to sp+396: (x, y) becomes (-y, x). The
                // third word of both triples is set to 0. Example: (3, 4) at sp+408 gives (-4, 3)
                // at sp+396.
                ctx.R0 = 0;
                ctx.R1 = Loads.Word(ctx.R13 + 412);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 416, ctx.R0);
                // 0u - x is two's-complement negation; for example, 5 becomes 0xFFFFFFFB.
                ctx.R1 = 0u - ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 396, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13 + 408);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 404, ctx.R0);
                ctx.R0 = ctx.R13 + 396;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 400, ctx.R1);
                uint v136 = ctx.R0;
                uint v137 = 0;
                uint v138 = v136 + v137;
                ctx.N = (int)v138 < 0;
                ctx.Z = v138 == 0;
                ctx.C = v138 < v136;
                ctx.V = (int)((v136 ^ v138) & (v137 ^ v138)) < 0;
                ctx.R1 = v138;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020992CBu;
                Recomp.PushActiveCall(0x020992CAu);
                // Each triple is passed to FUN_01FF90FC as both input and output, so it is
                // replaced in place: sp+396 here, sp+408 at L61.
                Funcs.FUN_01FF90FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020992CAu)) return;
                L61:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992C0u, 4, true);
                ctx.R0 = ctx.R7;
                uint v139 = ctx.R7;
                uint v140 = 0;
                uint v141 = v139 + v140;
                ctx.N = (int)v141 < 0;
                ctx.Z = v141 == 0;
                ctx.C = v141 < v139;
                ctx.V = (int)((v139 ^ v141) & (v140 ^ v141)) < 0;
                ctx.R1 = v141;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020992D3u;
                Recomp.PushActiveCall(0x020992D2u);
                Funcs.FUN_01FF90FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020992D2u)) return;
                L62:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992C0u, 7, true);
                // R0 = 1 << 20 = 0x100000 is the first argument. The call works on the sp+408
                // triple and the sp+28 pointer and writes its result to sp+384.
                ctx.R0 = 1;
                ctx.R2 = Loads.Word(ctx.R13 + 28);
                ctx.R0 = ctx.R0 << 20;
                uint v142 = ctx.R7;
                uint v143 = 0;
                uint v144 = v142 + v143;
                ctx.N = (int)v144 < 0;
                ctx.Z = v144 == 0;
                ctx.C = v144 < v142;
                ctx.V = (int)((v142 ^ v144) & (v143 ^ v144)) < 0;
                ctx.R1 = v144;
                // R3 = sp+384 is the output of FUN_01FF9210. L76 and L77 both read it back as
                // their first argument.
                ctx.R3 = ctx.R13 + 384;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020992E1u;
                Recomp.PushActiveCall(0x020992E0u);
                Funcs.FUN_01FF9210(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020992E0u)) return;
                L63:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992E0u, 4, true);
                // Byte 8 minus 5 is compared unsigned with 4, so only types 5..9 reach the table.
                // Lower types wrap to large values: for example, type 3 becomes 0xFFFFFFFE. They
                // go to L73 together with types above 9.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 8);
                ctx.R0 = ctx.R0 - 5;
                uint v145 = ctx.R0;
                uint v146 = 4;
                uint v147 = v145 - v146;
                ctx.Z = v147 == 0;
                ctx.C = v145 >= v146;
                ctx.V = (int)((v145 ^ v146) & (v145 ^ v147)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099338u, true);
                    goto L73;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992E0u, 6, true);
                // t is doubled into a halfword offset. Example: t = 2 gives 4, and the entry is
                // read at 0x020992F8.
                uint v148 = ctx.R0;
                uint v149 = ctx.R0;
                uint v150 = v148 + v149;
                ctx.V = (int)((v148 ^ v150) & (v149 ^ v150)) < 0;
                ctx.R0 = v150;
                // The entry for t = type - 5 sits at 0x020992F4 + 2t. The target is 0x020992F6
                // plus the sign-extended halfword, and it must be one of the three labels below.
                ctx.R0 = ctx.R0 + 0x020992EE;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint v151 = 0x020992F6u + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v151, true);
                switch (v151 & ~1u)
                {
                    case 0x020992FEu: goto L64;
                    case 0x02099304u: goto L65;
                    case 0x0209930Au: goto L66;
                }
                throw Recomp.SwitchError("FUN_02098F24", 0x020992F2u, v151);
                L64:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020992E0u, 1, true) + CPUTiming.FetchCycles(0x02099300u, 2, true);
                // 50 << 12 = 204800 becomes the value stored at sp+20 for type 5 + t.
                ctx.R0 = 50;
                ctx.R0 = ctx.R0 << 12;
                // L64 and L65 skip the byte-9 calls and FUN_020189D8 and store their constants at
                // sp+20 directly.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099336u, true);
                goto L72;
                L65:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099300u, 3, true);
                // 25 << 14 = 409600 becomes the value stored at sp+20 for this type.
                ctx.R0 = 25;
                ctx.R0 = ctx.R0 << 14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099336u, true);
                goto L72;
                L66:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099300u, 4, true);
                // Byte 9 is halved, giving 0..127. Since that value cannot be negative, the L69
                // path is taken only when it is 0. Both paths pass it shifted left by 12 to
                // FUN_020182C8; for example, 10 becomes 40960.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 9);
                ctx.R0 = ctx.R0 >> 1;
                uint v152 = ctx.R0;
                uint v153 = 0;
                uint v154 = v152 - v153;
                ctx.N = (int)v154 < 0;
                ctx.Z = v154 == 0;
                ctx.V = (int)((v152 ^ v153) & (v152 ^ v154)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099324u, true);
                    goto L69;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099300u, 3, true);
                // For a shift left by 12, C is bit 20 of the value before the shift. R0 is at most
                // 127 here, so C always comes out clear.
                uint v155 = ctx.R0 << 12;
                ctx.N = (int)v155 < 0;
                ctx.Z = v155 == 0;
                ctx.C = (ctx.R0 & 0x00100000u) != 0u;
                ctx.R0 = v155;
                // JumpCycles gets false for these targets, so they are charged as ARM-state calls.
                // The Thumb-state targets above pass true.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02099319u;
                Recomp.PushActiveCall(0x02099318u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099318u)) return;
                L67:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099300u, 4, true) + CPUTiming.FetchCycles(0x02099320u, 1, true);
                uint v156 = ctx.R0;
                uint v157 = 0;
                uint v158 = v156 + v157;
                ctx.V = (int)((v156 ^ v158) & (v157 ^ v158)) < 0;
                // R1 takes the FUN_020182C8 result through an add of 0, which updates V only. N, Z
                // and C keep the values from the shift.
                ctx.R1 = v158;
                // 63 << 24 = 0x3F000000 is passed in R0 to FUN_02018F44 here, and in R1 to
                // FUN_02019174 at L70. The result of FUN_020182C8 goes in R1 here.
                ctx.R0 = 63;
                uint v159 = ctx.R0 << 24;
                ctx.N = (int)v159 < 0;
                ctx.Z = v159 == 0;
                // For a shift left by 24, C is bit 8 of the value before the shift. Bit 8 of 63 is
                // 0, so C is clear.
                ctx.C = (ctx.R0 & 0x00000100u) != 0u;
                ctx.R0 = v159;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x02099323u;
                Recomp.PushActiveCall(0x02099322u);
                // This path skips L69 and L70 and meets the zero path at L71, so FUN_020189D8 runs
                // on both.
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099322u)) return;
                L68:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099320u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099332u, true);
                goto L71;
                L69:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099320u, 3, true);
                // R0 is 0 on this path, so the shift leaves 0 and FUN_020182C8 is called with 0.
                uint v160 = ctx.R0 << 12;
                ctx.N = (int)v160 < 0;
                ctx.Z = v160 == 0;
                ctx.C = (ctx.R0 & 0x00100000u) != 0u;
                ctx.R0 = v160;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x0209932Bu;
                Recomp.PushActiveCall(0x0209932Au);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209932Au)) return;
                L70:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099320u, 4, true);
                ctx.R1 = 63;
                uint v161 = ctx.R1 << 24;
                ctx.N = (int)v161 < 0;
                ctx.Z = v161 == 0;
                ctx.C = (ctx.R1 & 0x00000100u) != 0u;
                ctx.R1 = v161;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x02099333u;
                Recomp.PushActiveCall(0x02099332u);
                // Here FUN_020182C8's result stays in R0 and 63 << 24 is in R1, the reverse of the
                // register order FUN_02018F44 got on the other path.
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099332u)) return;
                L71:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099320u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x02099337u;
                Recomp.PushActiveCall(0x02099336u);
                // FUN_020189D8 runs on both byte-9 paths, and its R0 result is what L72 stores at
                // sp+20.
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099336u)) return;
                L72:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099320u, 1, true);
                // sp+20 holds the multiplier that L73 applies to both words of the sp+396 pair.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
                // L73 is reached from L72 with sp+20 just written, or straight from the type test
                // for types outside 5 to 9.
                L73:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099320u, 4, true) + CPUTiming.FetchCycles(0x02099340u, 5, true);
                // sp+20 and its sign word form a 64-bit value in R2:R3. The sign word comes from
                // ASR 31: -5 gives 0xFFFFFFFF and 7 gives 0. It is saved at sp+44 so the second
                // call can reload it.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                ctx.R0 = (uint)((int)ctx.R0 >> 31);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 44, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 396);
                ctx.R3 = Loads.Word(ctx.R13 + 44);
                // R0:R1 is the first word of sp+396 sign-extended to 64 bits, in the same way.
                uint v162 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)v162 < 0;
                ctx.Z = v162 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R1 = v162;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x0209934Bu;
                Recomp.PushActiveCall(0x0209934Au);
                // FUN_020185C8 gets the first word in R0:R1 and the value from sp+20 in R2:R3. It
                // returns a 64-bit result in R0:R1, which L74 rounds.
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209934Au)) return;
                L74:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099340u, 11, true) + CPUTiming.FetchCycles(0x02099360u, 4, true);
                // R7 = 0 does two jobs here: it is the zero high addend in the two add-with-carry
                // roundings below, and it is the start index of the scan at L79. The roundings
                // must stay before the index reset, and nothing may change R7 in between.
                ctx.R2 = 2;
                ctx.R7 = 0;
                ctx.R2 = ctx.R2 << 10;
                uint v163 = ctx.R0;
                uint v164 = ctx.R2;
                // This rounds the 64-bit R0:R1 to the nearest multiple of 4096 and divides by it:
                // add 0x800 (2 << 10), carry into the high word, then keep bits 12..43 as (lo >>
                // 12) | (hi << 20). Example: hi 1, lo 0x800 becomes lo 0x1000, and the result is
                // 0x00100001.
                uint v165 = v163 + v164;
                ctx.C = v165 < v163;
                ctx.R2 = v165;
                uint v166 = ctx.R1;
                uint v167 = ctx.R7;
                uint v168 = (uint)(ctx.C != false ? 1 : 0);
                // This add-with-carry puts R7 (0) plus the carry into the high word. Example: lo
                // 0xFFFFF900 + 0x800 wraps to 0x100 with carry 1, so a high word of 0 becomes 1.
                uint v169 = v166 + v167 + v168;
                ctx.V = (int)((v166 ^ v169) & (v167 ^ v169)) < 0;
                ctx.R1 = v169;
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                // The second word of the pair goes through the same multiply and rounding. R2 and
                // R3 are reloaded because the call may have changed them.
                ctx.R0 = Loads.Word(ctx.R13 + 400);
                // sp+396 now holds the scaled first word. The second word, already loaded into R0,
                // is still unscaled at sp+400.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 396, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                ctx.R3 = Loads.Word(ctx.R13 + 44);
                uint v170 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)v170 < 0;
                ctx.Z = v170 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R1 = v170;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x02099369u;
                Recomp.PushActiveCall(0x02099368u);
                // The second call takes the word from sp+400, sign-extended in R0:R1, and the same
                // sp+20 multiplier in R2:R3.
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099368u)) return;
                L75:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099360u, 12, true) + CPUTiming.FetchCycles(0x02099380u, 3, true);
                // This is the same round-by-4096 as above, applied to the second word of sp+396.
                // The result goes to sp+400, so the whole pair at sp+396 comes out scaled.
                ctx.R2 = 2;
                ctx.R2 = ctx.R2 << 10;
                uint v171 = ctx.R0;
                uint v172 = ctx.R2;
                uint v173 = v171 + v172;
                ctx.C = v173 < v171;
                ctx.R2 = v173;
                uint v174 = ctx.R1;
                uint v175 = ctx.R7;
                uint v176 = (uint)(ctx.C != false ? 1 : 0);
                uint v177 = v174 + v175 + v176;
                ctx.V = (int)((v174 ^ v177) & (v175 ^ v177)) < 0;
                ctx.R1 = v177;
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = 2;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 400, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R13 + 28);
                // 2 << 16 = 0x20000 is the first argument. Together with the sp+408 triple and the
                // sp+28 pointer, it fills sp+420.
                uint v178 = ctx.R0 << 16;
                ctx.N = (int)v178 < 0;
                ctx.Z = v178 == 0;
                // For a shift left by 16, C is bit 16 of the value before the shift. 2 has no bit
                // 16, so C is clear.
                ctx.C = (ctx.R0 & 0x00010000u) != 0u;
                ctx.R0 = v178;
                ctx.R1 = ctx.R13 + 408;
                ctx.R3 = ctx.R13 + 420;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x02099387u;
                Recomp.PushActiveCall(0x02099386u);
                Funcs.FUN_01FF9210(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099386u)) return;
                L76:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099380u, 5, true);
                // sp+384 combined with sp+396 fills sp+432 through FUN_01FF8FA0 and sp+444 through
                // FUN_01FF8FC0. Together with sp+420, that makes three 12-byte slots in a row.
                ctx.R0 = ctx.R13 + 384;
                ctx.R1 = ctx.R13 + 396;
                ctx.R2 = ctx.R13 + 432;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x02099391u;
                Recomp.PushActiveCall(0x02099390u);
                Funcs.FUN_01FF8FA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099390u)) return;
                L77:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099380u, 5, true);
                ctx.R0 = ctx.R13 + 384;
                ctx.R1 = ctx.R13 + 396;
                ctx.R2 = ctx.R13 + 444;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x0209939Bu;
                Recomp.PushActiveCall(0x0209939Au);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209939Au)) return;
                L78:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099380u, 3, true) + CPUTiming.FetchCycles(0x020993A0u, 1, true);
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                // The row mask for this scan goes to sp+48. R6 still holds the source category set
                // on the entry path, because this case never changes it.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 48, ctx.R0);
                L79:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993A0u, 12, true);
                Recomp.NoteBlock(ctx, 0x020993A2u);
                // This scan differs from L36 only in the FUN_020A2B4C and FUN_020C924C calls made
                // after the mask test, and in keeping its mask at sp+48 instead of sp+36.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020993A2u);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R6 = ctx.R7;
                uint v179 = ctx.R0 * ctx.R6;
                ctx.R6 = v179;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v180 = ctx.R1 - 1u;
                ctx.Z = v180 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020993BEu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993A0u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020993C0u, true);
                    goto L81;
                }
                L80:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993A0u, 1, true);
                ctx.R1 = 0;
                L81:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993C0u, 2, true);
                uint v181 = ctx.R1;
                uint v182 = 0;
                uint v183 = v181 - v182;
                ctx.N = (int)v183 < 0;
                ctx.Z = v183 == 0;
                ctx.C = v181 >= v182;
                ctx.V = (int)((v181 ^ v182) & (v181 ^ v183)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209942Cu, true);
                    goto L88;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993C0u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v184 = ctx.R1;
                ctx.R14 = 0x020993CBu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v184, (v184 & 0x1u) != 0u);
                ctx.R14 = 0x020993CBu;
                Recomp.LookupFunc(v184)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020993CAu)) return;
                L82:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993C0u, 2, true);
                uint v185 = ctx.R0;
                ctx.Z = v185 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209942Cu, true);
                    goto L88;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993C0u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v186 = ctx.R0;
                uint v187 = ctx.R6;
                uint v188 = v186 + v187;
                ctx.N = (int)v188 < 0;
                ctx.Z = v188 == 0;
                ctx.C = v188 < v186;
                ctx.V = (int)((v186 ^ v188) & (v187 ^ v188)) < 0;
                ctx.R0 = v188;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x020993D9u;
                Recomp.PushActiveCall(0x020993D8u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020993D8u)) return;
                L83:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993C0u, 2, true);
                uint v189 = ctx.R0;
                ctx.Z = v189 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020993E2u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993C0u, 2, true) + CPUTiming.FetchCycles(0x020993E0u, 1, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v190 = ctx.R0 - 8u;
                    ctx.Z = v190 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209942Cu, true);
                        goto L88;
                    }
                }
                L84:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993E0u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v191 = ctx.R0;
                uint v192 = ctx.R6;
                uint v193 = v191 + v192;
                ctx.N = (int)v193 < 0;
                ctx.Z = v193 == 0;
                ctx.C = v193 < v191;
                ctx.V = (int)((v191 ^ v193) & (v192 ^ v193)) < 0;
                ctx.R0 = v193;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x020993EDu;
                Recomp.PushActiveCall(0x020993ECu);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020993ECu)) return;
                L85:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993E0u, 2, true);
                uint v194 = ctx.R0;
                ctx.Z = v194 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209942Cu, true);
                    goto L88;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020993E0u, 8, true) + CPUTiming.FetchCycles(0x02099400u, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                // R2 keeps the list base, so the record address can be rebuilt after the mask test
                // without another literal load.
                ctx.R1 = 176;
                ctx.R2 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R2 + ctx.R6;
                ctx.R0 = ctx.R0 + 109;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                uint v195 = ctx.R0 * ctx.R1;
                ctx.R1 = v195;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099538u);
                ctx.R0 = 0x021A5EE8;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                // The column byte comes from sp+80 + category, as in L7.
                ctx.R0 = Loads.Word(ctx.R13 + 48);
                uint v196 = ctx.R0 & ctx.R1;
                ctx.Z = v196 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209942Cu, true);
                    goto L88;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099400u, 4, true);
                uint v197 = ctx.R2;
                uint v198 = ctx.R6;
                uint v199 = v197 + v198;
                ctx.N = (int)v199 < 0;
                ctx.Z = v199 == 0;
                ctx.C = v199 < v197;
                ctx.V = (int)((v197 ^ v199) & (v198 ^ v199)) < 0;
                ctx.R0 = v199;
                ctx.R1 = ctx.R13 + 336;
                // FUN_020A2B4C fills sp+336 from the candidate record.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2B4Cu, true);
                ctx.R14 = 0x02099417u;
                Recomp.PushActiveCall(0x02099416u);
                Funcs.FUN_020A2B4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099416u)) return;
                L86:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099400u, 5, true) + CPUTiming.FetchCycles(0x02099420u, 1, true);
                // FUN_020C924C gets the three slots starting at sp+420, then 3, the candidate
                // buffer at sp+336 and 4. A nonzero result appends the index.
                ctx.R0 = ctx.R13 + 420;
                ctx.R1 = 3;
                ctx.R2 = ctx.R13 + 336;
                uint v200 = 4;
                ctx.N = (int)v200 < 0;
                ctx.Z = v200 == 0;
                ctx.R3 = v200;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C924Cu, true);
                ctx.R14 = 0x02099423u;
                Recomp.PushActiveCall(0x02099422u);
                // This method does not write sp+420 to sp+455 inside the loop, so only the sp+336
                // buffer differs from one FUN_020C924C call to the next.
                Funcs.FUN_020C924C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099422u)) return;
                L87:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 2, true);
                uint v201 = ctx.R0;
                ctx.Z = v201 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209942Cu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209953Cu);
                    ctx.R0 = 0x021A756C;
                    // Index R7 is appended only after the flag bit, both table calls, the byte-0
                    // rule, the mask test and FUN_020C924C have all let the candidate through.
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R7));
                    ctx.R4 = ctx.R4 + 1;
                }
                L88:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 3, true);
                ctx.R7 = ctx.R7 + 1;
                uint v202 = ctx.R7;
                uint v203 = 19;
                uint v204 = v202 - v203;
                ctx.N = (int)v204 < 0;
                ctx.V = (int)((v202 ^ v203) & (v202 ^ v204)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020993A2u, true);
                    goto L79;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L89:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 2, true);
                // As in L54, an R7 of 0 is replaced through byte 7 of the source record and the
                // offset-12 result plus 36. A 0 from FUN_02098988 returns 0 through L56.
                uint v205 = ctx.R7;
                uint v206 = 0;
                uint v207 = v205 - v206;
                ctx.N = (int)v207 < 0;
                ctx.Z = v207 == 0;
                ctx.C = v205 >= v206;
                ctx.V = (int)((v205 ^ v206) & (v205 ^ v207)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209944Eu, true);
                    goto L93;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 3, true);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 7);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
                ctx.R14 = 0x0209943Fu;
                Recomp.PushActiveCall(0x0209943Eu);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209943Eu)) return;
                L90:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099420u, 1, true) + CPUTiming.FetchCycles(0x02099440u, 1, true);
                uint v208 = ctx.R0;
                uint v209 = 0;
                uint v210 = v208 - v209;
                ctx.N = (int)v210 < 0;
                ctx.Z = v210 == 0;
                ctx.C = v208 >= v209;
                ctx.V = (int)((v208 ^ v209) & (v208 ^ v210)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099444u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099440u, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099298u, true);
                    goto L56;
                }
                L91:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099440u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint v211 = ctx.R1;
                ctx.R14 = 0x0209944Bu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v211, (v211 & 0x1u) != 0u);
                ctx.R14 = 0x0209944Bu;
                Recomp.LookupFunc(v211)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209944Au)) return;
                L92:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099440u, 2, true);
                ctx.R7 = ctx.R0;
                ctx.R7 = ctx.R7 + 36;
                L93:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099440u, 4, true);
                // Byte 8 minus 10 is compared unsigned with 14, so only types 10..24 use the table
                // below; every other type goes straight to L109. The entry for t sits at
                // 0x02099462 + 2t, and the target is 0x02099464 plus the sign-extended halfword.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 8);
                ctx.R0 = ctx.R0 - 10;
                uint v212 = ctx.R0;
                uint v213 = 14;
                uint v214 = v212 - v213;
                ctx.Z = v214 == 0;
                ctx.C = v212 >= v213;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994C6u, true);
                    goto L109;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099440u, 5, true) + CPUTiming.FetchCycles(0x02099460u, 1, true);
                // Example: type 12 gives t = 2, and the halfword is read at 0x02099462 + 4 =
                // 0x02099466.
                ctx.R0 = ctx.R0 + ctx.R0;
                ctx.R0 = ctx.R0 + 0x0209945C;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint v215 = 0x02099464u + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v215, true);
                // Targets are shared. L94 and L104 only forward to L107 (50 << 12), and L105
                // forwards to L95 (250 << 10). L97 computes from byte 9 and L106 loads 75 << 12.
                // Every target but L109 ends by storing at sp+16.
                switch (v215 & ~1u)
                {
                    case 0x02099480u: goto L94;
                    case 0x02099482u: goto L95;
                    case 0x02099488u: goto L97;
                    case 0x020994B6u: goto L104;
                    case 0x020994B8u: goto L105;
                    case 0x020994BAu: goto L106;
                    case 0x020994C0u: goto L107;
                    case 0x020994C6u: goto L109;
                }
                throw Recomp.SwitchError("FUN_02098F24", 0x02099460u, v215);
                L94:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099480u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994C0u, true);
                goto L107;
                L95:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099480u, 2, true);
                // L95 and L96 start with an event check because later blocks (L103, L105 and L106)
                // branch back to them.
                Recomp.NoteBlock(ctx, 0x02099482u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02099482u);
                // 250 << 10 = 256000. L105 also comes here, and L96 then stores the value at
                // sp+16.
                ctx.R0 = 250;
                ctx.R0 = ctx.R0 << 10;
                L96:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099480u, 1, true);
                Recomp.NoteBlock(ctx, 0x02099486u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02099486u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994C4u, true);
                goto L108;
                L97:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099480u, 4, true);
                // This derives the value from byte 9 exactly as L66 does. The result of
                // FUN_020189D8 reaches sp+16 through L96 and L108.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 9);
                ctx.R0 = ctx.R0 >> 1;
                uint v216 = ctx.R0;
                uint v217 = 0;
                uint v218 = v216 - v217;
                ctx.N = (int)v218 < 0;
                ctx.Z = v218 == 0;
                ctx.V = (int)((v216 ^ v217) & (v216 ^ v218)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994A2u, true);
                    goto L100;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099480u, 3, true);
                uint v219 = ctx.R0 << 12;
                ctx.N = (int)v219 < 0;
                ctx.Z = v219 == 0;
                ctx.C = (ctx.R0 & 0x00100000u) != 0u;
                ctx.R0 = v219;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02099497u;
                Recomp.PushActiveCall(0x02099496u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099496u)) return;
                L98:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099480u, 5, true);
                uint v220 = ctx.R0;
                uint v221 = 0;
                uint v222 = v220 + v221;
                ctx.V = (int)((v220 ^ v222) & (v221 ^ v222)) < 0;
                ctx.R1 = v222;
                ctx.R0 = 63;
                uint v223 = ctx.R0 << 24;
                ctx.N = (int)v223 < 0;
                ctx.Z = v223 == 0;
                ctx.C = (ctx.R0 & 0x00000100u) != 0u;
                ctx.R0 = v223;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x020994A1u;
                Recomp.PushActiveCall(0x020994A0u);
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020994A0u)) return;
                L99:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994B0u, true);
                goto L102;
                L100:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 3, true);
                uint v224 = ctx.R0 << 12;
                ctx.N = (int)v224 < 0;
                ctx.Z = v224 == 0;
                ctx.C = (ctx.R0 & 0x00100000u) != 0u;
                ctx.R0 = v224;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x020994A9u;
                Recomp.PushActiveCall(0x020994A8u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020994A8u)) return;
                L101:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 4, true);
                ctx.R1 = 63;
                uint v225 = ctx.R1 << 24;
                ctx.N = (int)v225 < 0;
                ctx.Z = v225 == 0;
                ctx.C = (ctx.R1 & 0x00000100u) != 0u;
                ctx.R1 = v225;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x020994B1u;
                Recomp.PushActiveCall(0x020994B0u);
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020994B0u)) return;
                L102:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x020994B5u;
                Recomp.PushActiveCall(0x020994B4u);
                // As on the type 5 to 9 path, FUN_020189D8's R0 result becomes the stored value.
                // L103 returns to L96, which jumps on to L108.
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020994B4u)) return;
                L103:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099486u, true);
                goto L96;
                L104:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994C0u, true);
                goto L107;
                L105:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099482u, true);
                goto L95;
                L106:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994A0u, 3, true);
                // 75 << 12 = 307200 goes to sp+16.
                ctx.R0 = 75;
                ctx.R0 = ctx.R0 << 12;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099486u, true);
                goto L96;
                L107:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994C0u, 2, true);
                // 50 << 12 = 204800. L94 and L104 also land here.
                ctx.R0 = 50;
                ctx.R0 = ctx.R0 << 12;
                L108:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994C0u, 1, true);
                // sp+16 becomes the second argument to FUN_020C9374 for every candidate in the
                // scan below.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
                L109:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994C0u, 6, true);
                // The scan index lives in memory at sp+8, because R7 carries the pointer for
                // FUN_020C9374 through the whole loop.
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                // The row mask for this scan is kept at sp+52. The column byte comes from sp+80 +
                // category at L117.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 52, ctx.R0);
                L110:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994C0u, 7, true) + CPUTiming.FetchCycles(0x020994E0u, 6, true);
                // sp+8 is rewritten at the end of each pass, so a resume at L110 picks up the
                // index from memory rather than from a register.
                Recomp.NoteBlock(ctx, 0x020994D2u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020994D2u);
                // The index is read from sp+8 on each pass and copied to R6 before being scaled
                // into the byte offset.
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R6 = ctx.R1;
                uint v226 = ctx.R0 * ctx.R6;
                ctx.R6 = v226;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v227 = ctx.R1 - 1u;
                ctx.Z = v227 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994F0u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994E0u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994F2u, true);
                    goto L112;
                }
                L111:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994E0u, 1, true);
                ctx.R1 = 0;
                L112:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994E0u, 2, true);
                uint v228 = ctx.R1;
                uint v229 = 0;
                uint v230 = v228 - v229;
                ctx.N = (int)v230 < 0;
                ctx.Z = v230 == 0;
                ctx.C = v228 >= v229;
                ctx.V = (int)((v228 ^ v229) & (v228 ^ v230)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209956Eu, true);
                    goto L120;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994E0u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v231 = ctx.R1;
                ctx.R14 = 0x020994FDu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v231, (v231 & 0x1u) != 0u);
                ctx.R14 = 0x020994FDu;
                Recomp.LookupFunc(v231)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020994FCu)) return;
                L113:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020994E0u, 2, true);
                uint v232 = ctx.R0;
                ctx.Z = v232 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209956Eu, true);
                    goto L120;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099500u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v233 = ctx.R0;
                uint v234 = ctx.R6;
                uint v235 = v233 + v234;
                ctx.N = (int)v235 < 0;
                ctx.Z = v235 == 0;
                ctx.C = v235 < v233;
                ctx.V = (int)((v233 ^ v235) & (v234 ^ v235)) < 0;
                ctx.R0 = v235;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x0209950Bu;
                Recomp.PushActiveCall(0x0209950Au);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209950Au)) return;
                L114:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099500u, 2, true);
                uint v236 = ctx.R0;
                ctx.Z = v236 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099514u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099500u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v237 = ctx.R0 - 8u;
                    ctx.Z = v237 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209956Eu, true);
                        goto L120;
                    }
                }
                L115:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099500u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v238 = ctx.R0;
                uint v239 = ctx.R6;
                uint v240 = v238 + v239;
                ctx.N = (int)v240 < 0;
                ctx.Z = v240 == 0;
                ctx.C = v240 < v238;
                ctx.V = (int)((v238 ^ v240) & (v239 ^ v240)) < 0;
                ctx.R0 = v240;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x0209951Fu;
                Recomp.PushActiveCall(0x0209951Eu);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209951Eu)) return;
                L116:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099500u, 1, true) + CPUTiming.FetchCycles(0x02099520u, 1, true);
                uint v241 = ctx.R0;
                ctx.Z = v241 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209956Eu, true);
                    goto L120;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099520u, 9, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099534u);
                ctx.R0 = 0x021A752C;
                ctx.R1 = 176;
                ctx.R2 = Loads.Word(ctx.R0 + 20);
                // This is the candidate record again (list base plus R6), used as the argument to
                // FUN_020A2B4C below. R2 keeps the base for that.
                ctx.R0 = ctx.R2 + ctx.R6;
                ctx.R0 = ctx.R0 + 109;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                uint v242 = ctx.R0 * ctx.R1;
                ctx.R1 = v242;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02099538u);
                ctx.R0 = 0x021A5EE8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099540u, true);
                L117:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099540u, 7, true);
                // L117 carries on with R0 = 0x021A5EE8 and R1 = 176 times the category from the
                // block above. It is also a jump target, so entering it from the epilogue needs
                // those two registers set.
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                ctx.R0 = ctx.R13 + 80;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                uint v243 = ctx.R0 & ctx.R1;
                ctx.Z = v243 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209956Eu, true);
                    goto L120;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099540u, 4, true);
                uint v244 = ctx.R2;
                uint v245 = ctx.R6;
                uint v246 = v244 + v245;
                ctx.N = (int)v246 < 0;
                ctx.Z = v246 == 0;
                ctx.C = v246 < v244;
                ctx.V = (int)((v244 ^ v246) & (v245 ^ v246)) < 0;
                ctx.R0 = v246;
                ctx.R1 = ctx.R13 + 288;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2B4Cu, true);
                ctx.R14 = 0x02099557u;
                Recomp.PushActiveCall(0x02099556u);
                Funcs.FUN_020A2B4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099556u)) return;
                L118:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099540u, 5, true) + CPUTiming.FetchCycles(0x02099560u, 1, true);
                // FUN_020C9374 gets the R7 pointer, the value at sp+16, the buffer FUN_020A2B4C
                // filled at sp+288, and 4. A nonzero result appends the index held at sp+8.
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                // R0 is set from R7 with an add of 0 that sets C and V. N and Z then come from the
                // move of 4 into R3 right after.
                uint v247 = ctx.R7;
                uint v248 = 0;
                uint v249 = v247 + v248;
                ctx.C = v249 < v247;
                ctx.V = (int)((v247 ^ v249) & (v248 ^ v249)) < 0;
                ctx.R0 = v249;
                ctx.R2 = ctx.R13 + 288;
                uint v250 = 4;
                ctx.N = (int)v250 < 0;
                ctx.Z = v250 == 0;
                ctx.R3 = v250;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9374u, true);
                ctx.R14 = 0x02099563u;
                Recomp.PushActiveCall(0x02099562u);
                Funcs.FUN_020C9374(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099562u)) return;
                L119:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099560u, 2, true);
                uint v251 = ctx.R0;
                ctx.Z = v251 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209956Eu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099560u, 4, true);
                    // The appended value is the scan index from sp+8, not R6, which holds the
                    // offset, or R7, which holds the pointer.
                    ctx.R1 = Loads.Word(ctx.R13 + 8);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997B8u);
                    ctx.R0 = 0x021A756C;
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R1));
                    ctx.R4 = ctx.R4 + 1;
                }
                L120:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099560u, 5, true);
                // The index is incremented in memory at sp+8 and compared as a signed value
                // against 19, so 0..18 are visited.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = ctx.R0 + 1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint v252 = ctx.R0;
                uint v253 = 19;
                uint v254 = v252 - v253;
                ctx.N = (int)v254 < 0;
                ctx.V = (int)((v252 ^ v253) & (v252 ^ v254)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020994D2u, true);
                    goto L110;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099560u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L121:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099560u, 3, true);
                // L121 needs the incoming R1, R2 (held in R7) and R3 all to be nonzero. Any 0
                // returns 0 through L56 without scanning.
                ctx.R0 = Loads.Word(ctx.R13);
                uint v255 = ctx.R0;
                uint v256 = 0;
                uint v257 = v255 - v256;
                ctx.Z = v257 == 0;
                ctx.C = v255 >= v256;
                ctx.V = (int)((v255 ^ v256) & (v255 ^ v257)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209958Au, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099580u, 2, true);
                    uint v258 = ctx.R7;
                    uint v259 = 0;
                    uint v260 = v258 - v259;
                    ctx.Z = v260 == 0;
                    ctx.C = v258 >= v259;
                    ctx.V = (int)((v258 ^ v259) & (v258 ^ v260)) < 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209958Au, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099580u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        uint v261 = ctx.R0;
                        uint v262 = 0;
                        uint v263 = v261 - v262;
                        ctx.Z = v263 == 0;
                        ctx.C = v261 >= v262;
                        ctx.V = (int)((v261 ^ v262) & (v261 ^ v263)) < 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209958Cu, true);
                            goto L123;
                        }
                    }
                }
                L122:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099580u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099298u, true);
                goto L56;
                L123:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099580u, 5, true);
                ctx.R1 = Loads.Word(ctx.R13);
                uint v264 = ctx.R7;
                uint v265 = 0;
                uint v266 = v264 + v265;
                ctx.N = (int)v266 < 0;
                ctx.Z = v266 == 0;
                ctx.C = v266 < v264;
                ctx.V = (int)((v264 ^ v266) & (v265 ^ v266)) < 0;
                ctx.R0 = v266;
                // FUN_01FF8FC0 is given R7 and the incoming R1 and fills sp+228. That pair, turned
                // a quarter ((x, y) to (-y, x)), goes to sp+216 with a zero third word.
                ctx.R2 = ctx.R13 + 228;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x02099597u;
                Recomp.PushActiveCall(0x02099596u);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099596u)) return;
                L124:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099580u, 5, true) + CPUTiming.FetchCycles(0x020995A0u, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 232);
                ctx.R0 = 0u - ctx.R0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 216, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 228);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 220, ctx.R0);
                // One zero fills two slots: sp+224, the third word of the new triple, and sp+12.
                // sp+12 is the high addend in both roundings and then the scan index L132 starts
                // from, so nothing may write it before L127 finishes.
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 224, ctx.R0);
                // R0 and R1 both become sp+216, so FUN_01FF90FC replaces that triple in place, as
                // at L60.
                ctx.R0 = ctx.R13 + 216;
                uint v267 = ctx.R0;
                uint v268 = 0;
                uint v269 = v267 + v268;
                ctx.N = (int)v269 < 0;
                ctx.Z = v269 == 0;
                ctx.C = v269 < v267;
                ctx.V = (int)((v267 ^ v269) & (v268 ^ v269)) < 0;
                ctx.R1 = v269;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020995AFu;
                Recomp.PushActiveCall(0x020995AEu);
                Funcs.FUN_01FF90FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020995AEu)) return;
                L125:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020995A0u, 9, true);
                // Both words of sp+216 are multiplied through FUN_020185C8 by the incoming R3,
                // with its sign word saved at sp+56, and each product is rounded by 4096 as in
                // L74.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = (uint)((int)ctx.R0 >> 31);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 216);
                ctx.R3 = Loads.Word(ctx.R13 + 56);
                uint v270 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)v270 < 0;
                ctx.Z = v270 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R1 = v270;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x020995C1u;
                Recomp.PushActiveCall(0x020995C0u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020995C0u)) return;
                L126:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020995C0u, 15, true);
                // This rounds the 64-bit result by 4096 exactly as at L74, with sp+12 (still 0) as
                // the high addend. Example: lo 0x1800, hi 0 gives (0x1800 + 0x800) >> 12 = 2.
                ctx.R2 = 2;
                ctx.R2 = ctx.R2 << 10;
                uint v271 = ctx.R0;
                uint v272 = ctx.R2;
                uint v273 = v271 + v272;
                ctx.C = v273 < v271;
                ctx.R0 = v273;
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ctx.R3 = Loads.Word(ctx.R13 + 56);
                uint v274 = ctx.R1;
                uint v275 = ctx.R2;
                uint v276 = (uint)(ctx.C != false ? 1 : 0);
                uint v277 = v274 + v275 + v276;
                ctx.V = (int)((v274 ^ v277) & (v275 ^ v277)) < 0;
                ctx.R1 = v277;
                ctx.R1 = ctx.R1 << 20;
                ctx.R0 = ctx.R0 >> 12;
                ctx.R0 = ctx.R0 | ctx.R1;
                // The rounded first word replaces sp+216 before the second word is loaded from
                // sp+220.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 216, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 220);
                // R2 gets the incoming R3 again for the second multiply, while R3 still holds the
                // sign word reloaded from sp+56 above.
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                uint v278 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)v278 < 0;
                ctx.Z = v278 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R1 = v278;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x020995DFu;
                Recomp.PushActiveCall(0x020995DEu);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020995DEu)) return;
                L127:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020995C0u, 1, true) + CPUTiming.FetchCycles(0x020995E0u, 13, true);
                // This rounding serves the second word of the pair. It writes flags because the
                // final OR uses the flag-setting form.
                ctx.R2 = 2;
                ctx.R2 = ctx.R2 << 10;
                uint v279 = ctx.R0;
                uint v280 = ctx.R2;
                uint v281 = v279 + v280;
                ctx.C = v281 < v279;
                ctx.R0 = v281;
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                uint v282 = ctx.R1;
                uint v283 = ctx.R2;
                uint v284 = (uint)(ctx.C != false ? 1 : 0);
                uint v285 = v282 + v283 + v284;
                ctx.V = (int)((v282 ^ v285) & (v283 ^ v285)) < 0;
                ctx.R1 = v285;
                ctx.R1 = ctx.R1 << 20;
                uint v286 = ctx.R0 >> 12;
                // For a logical shift right by 12, C is bit 11 of the value before the shift.
                // Example: 0x1800 has bit 11 set, so C becomes 1.
                ctx.C = (ctx.R0 & 0x00000800u) != 0u;
                ctx.R0 = v286;
                uint v287 = ctx.R0 | ctx.R1;
                ctx.N = (int)v287 < 0;
                ctx.Z = v287 == 0;
                ctx.R0 = v287;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 220, ctx.R0);
                // This fills four results in 12-byte slots from sp+240 to sp+287. FUN_01FF8FC0 and
                // FUN_01FF8FA0 combine the incoming R1 with sp+216, then FUN_01FF8FA0 and
                // FUN_01FF8FC0 combine R7 with sp+216.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R13 + 216;
                ctx.R2 = ctx.R13 + 240;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x020995FBu;
                Recomp.PushActiveCall(0x020995FAu);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020995FAu)) return;
                L128:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020995E0u, 3, true) + CPUTiming.FetchCycles(0x02099600u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R13 + 216;
                ctx.R2 = ctx.R13 + 252;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x02099605u;
                Recomp.PushActiveCall(0x02099604u);
                Funcs.FUN_01FF8FA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099604u)) return;
                L129:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099600u, 5, true);
                uint v288 = ctx.R7;
                uint v289 = 0;
                uint v290 = v288 + v289;
                ctx.N = (int)v290 < 0;
                ctx.Z = v290 == 0;
                ctx.C = v290 < v288;
                ctx.V = (int)((v288 ^ v290) & (v289 ^ v290)) < 0;
                ctx.R0 = v290;
                ctx.R1 = ctx.R13 + 216;
                ctx.R2 = ctx.R13 + 264;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x0209960Fu;
                Recomp.PushActiveCall(0x0209960Eu);
                Funcs.FUN_01FF8FA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209960Eu)) return;
                L130:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099600u, 5, true);
                uint v291 = ctx.R7;
                uint v292 = 0;
                uint v293 = v291 + v292;
                ctx.N = (int)v293 < 0;
                ctx.Z = v293 == 0;
                ctx.C = v293 < v291;
                ctx.V = (int)((v291 ^ v293) & (v292 ^ v293)) < 0;
                ctx.R0 = v293;
                ctx.R1 = ctx.R13 + 216;
                ctx.R2 = ctx.R13 + 276;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x02099619u;
                Recomp.PushActiveCall(0x02099618u);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099618u)) return;
                L131:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099600u, 3, true);
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                // R7 now holds the row mask. The pointer it held is no longer needed once the four
                // slots are filled.
                ctx.R7 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                L132:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099600u, 1, true) + CPUTiming.FetchCycles(0x02099620u, 12, true);
                // The row mask stays in R7 for the whole loop, so every callee in the body must
                // preserve R7, as the ARM calling convention has callees do.
                Recomp.NoteBlock(ctx, 0x0209961Eu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209961Eu);
                // The index comes from sp+12, zeroed at L124, so the first pass is i = 0.
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R6 = ctx.R1;
                uint v294 = ctx.R0 * ctx.R6;
                ctx.R6 = v294;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v295 = ctx.R1 - 1u;
                ctx.Z = v295 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209963Cu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099620u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209963Eu, true);
                    goto L134;
                }
                L133:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099620u, 1, true);
                ctx.R1 = 0;
                L134:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099620u, 1, true) + CPUTiming.FetchCycles(0x02099640u, 1, true);
                uint v296 = ctx.R1;
                uint v297 = 0;
                uint v298 = v296 - v297;
                ctx.N = (int)v298 < 0;
                ctx.Z = v298 == 0;
                ctx.C = v296 >= v297;
                ctx.V = (int)((v296 ^ v297) & (v296 ^ v298)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996AAu, true);
                    goto L141;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099640u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v299 = ctx.R1;
                ctx.R14 = 0x02099649u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v299, (v299 & 0x1u) != 0u);
                ctx.R14 = 0x02099649u;
                Recomp.LookupFunc(v299)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099648u)) return;
                L135:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099640u, 2, true);
                uint v300 = ctx.R0;
                ctx.Z = v300 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996AAu, true);
                    goto L141;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099640u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v301 = ctx.R0;
                uint v302 = ctx.R6;
                uint v303 = v301 + v302;
                ctx.N = (int)v303 < 0;
                ctx.Z = v303 == 0;
                ctx.C = v303 < v301;
                ctx.V = (int)((v301 ^ v303) & (v302 ^ v303)) < 0;
                ctx.R0 = v303;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x02099657u;
                Recomp.PushActiveCall(0x02099656u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099656u)) return;
                L136:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099640u, 2, true);
                uint v304 = ctx.R0;
                ctx.Z = v304 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099660u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099640u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v305 = ctx.R0 - 8u;
                    ctx.Z = v305 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996AAu, true);
                        goto L141;
                    }
                }
                L137:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099660u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v306 = ctx.R0;
                uint v307 = ctx.R6;
                uint v308 = v306 + v307;
                ctx.N = (int)v308 < 0;
                ctx.Z = v308 == 0;
                ctx.C = v308 < v306;
                ctx.V = (int)((v306 ^ v308) & (v307 ^ v308)) < 0;
                ctx.R0 = v308;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x0209966Bu;
                Recomp.PushActiveCall(0x0209966Au);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209966Au)) return;
                L138:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099660u, 2, true);
                uint v309 = ctx.R0;
                ctx.Z = v309 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996AAu, true);
                    goto L141;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099660u, 9, true) + CPUTiming.FetchCycles(0x02099680u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R1 = 176;
                ctx.R2 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R2 + ctx.R6;
                ctx.R0 = ctx.R0 + 109;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                uint v310 = ctx.R0 * ctx.R1;
                ctx.R1 = v310;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997C0u);
                ctx.R0 = 0x021A5EE8;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                ctx.R0 = ctx.R13 + 80;
                // The column byte comes from sp+80 + category and is tested against the row mask
                // in R7.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                // The mask test uses R7 directly. Example: a column byte of 0x06 and a mask of
                // 0x04 share bit 2 and pass, while 0x06 against 0x01 does not.
                uint v311 = ctx.R0 & ctx.R7;
                ctx.Z = v311 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996AAu, true);
                    goto L141;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099680u, 4, true);
                uint v312 = ctx.R2;
                uint v313 = ctx.R6;
                uint v314 = v312 + v313;
                ctx.N = (int)v314 < 0;
                ctx.Z = v314 == 0;
                ctx.C = v314 < v312;
                ctx.V = (int)((v312 ^ v314) & (v313 ^ v314)) < 0;
                ctx.R0 = v314;
                // FUN_020A2B4C fills sp+168 from the candidate record.
                ctx.R1 = ctx.R13 + 168;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2B4Cu, true);
                ctx.R14 = 0x02099693u;
                Recomp.PushActiveCall(0x02099692u);
                Funcs.FUN_020A2B4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099692u)) return;
                L139:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099680u, 6, true);
                // FUN_020C924C gets the four slots at sp+240, then 4, the candidate buffer at
                // sp+168 and 4. A nonzero result appends the index held at sp+12.
                ctx.R0 = ctx.R13 + 240;
                ctx.R1 = 4;
                ctx.R2 = ctx.R13 + 168;
                uint v315 = 4;
                ctx.N = (int)v315 < 0;
                ctx.Z = v315 == 0;
                ctx.R3 = v315;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C924Cu, true);
                ctx.R14 = 0x0209969Fu;
                Recomp.PushActiveCall(0x0209969Eu);
                // The four slots at sp+240 to sp+287 are filled once before the loop, so every
                // candidate is tested against the same four.
                Funcs.FUN_020C924C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209969Eu)) return;
                L140:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099680u, 1, true) + CPUTiming.FetchCycles(0x020996A0u, 1, true);
                uint v316 = ctx.R0;
                ctx.Z = v316 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996AAu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996A0u, 4, true);
                    // As at L119, the value appended is the index from memory, here sp+12.
                    ctx.R1 = Loads.Word(ctx.R13 + 12);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997B8u);
                    ctx.R0 = 0x021A756C;
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R1));
                    ctx.R4 = ctx.R4 + 1;
                }
                L141:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996A0u, 5, true);
                // The index at sp+12 is incremented and compared as a signed value against 19.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R0 = ctx.R0 + 1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
                uint v317 = ctx.R0;
                uint v318 = 19;
                uint v319 = v317 - v318;
                ctx.N = (int)v319 < 0;
                ctx.V = (int)((v317 ^ v318) & (v317 ^ v319)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209961Eu, true);
                    goto L132;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996A0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997ACu, true);
                goto L157;
                L142:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996A0u, 5, true);
                // This case keeps its row mask at sp+60 and uses R7 as the index, so the incoming
                // R2 that R7 held is dropped. The column byte is taken at sp+82 + category, as in
                // L45.
                ctx.R0 = ctx.R13 + 80;
                ctx.R0 = ctx.R0 + 2;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
                ctx.R7 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 60, ctx.R0);
                L143:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996C0u, 12, true);
                // The loop head checks events once per candidate. A passing candidate makes nine
                // calls in this body, the most of any scan in this method.
                Recomp.NoteBlock(ctx, 0x020996C0u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020996C0u);
                ctx.R0 = 18;
                ctx.R0 = ctx.R0 << 4;
                ctx.R6 = ctx.R7;
                uint v320 = ctx.R0 * ctx.R6;
                ctx.R6 = v320;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                ctx.R1 = ctx.R1 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint v321 = ctx.R1 - 1u;
                ctx.Z = v321 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996DCu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996C0u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996DEu, true);
                    goto L145;
                }
                L144:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996C0u, 1, true);
                ctx.R1 = 0;
                L145:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996C0u, 1, true) + CPUTiming.FetchCycles(0x020996E0u, 1, true);
                uint v322 = ctx.R1;
                uint v323 = 0;
                uint v324 = v322 - v323;
                ctx.N = (int)v324 < 0;
                ctx.Z = v324 == 0;
                ctx.C = v322 >= v323;
                ctx.V = (int)((v322 ^ v323) & (v322 ^ v324)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997A6u, true);
                    goto L156;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996E0u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 20);
                uint v325 = ctx.R1;
                ctx.R14 = 0x020996E9u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v325, (v325 & 0x1u) != 0u);
                ctx.R14 = 0x020996E9u;
                Recomp.LookupFunc(v325)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020996E8u)) return;
                L146:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996E0u, 2, true);
                uint v326 = ctx.R0;
                ctx.Z = v326 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997A6u, true);
                    goto L156;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996E0u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v327 = ctx.R0;
                uint v328 = ctx.R6;
                uint v329 = v327 + v328;
                ctx.N = (int)v329 < 0;
                ctx.Z = v329 == 0;
                ctx.C = v329 < v327;
                ctx.V = (int)((v327 ^ v329) & (v328 ^ v329)) < 0;
                ctx.R0 = v329;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3C08u, true);
                ctx.R14 = 0x020996F7u;
                Recomp.PushActiveCall(0x020996F6u);
                Funcs.FUN_020A3C08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020996F6u)) return;
                L147:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996E0u, 2, true);
                uint v330 = ctx.R0;
                ctx.Z = v330 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02099700u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020996E0u, 3, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
                    uint v331 = ctx.R0 - 8u;
                    ctx.Z = v331 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997A6u, true);
                        goto L156;
                    }
                }
                L148:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099700u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v332 = ctx.R0;
                uint v333 = ctx.R6;
                uint v334 = v332 + v333;
                ctx.N = (int)v334 < 0;
                ctx.Z = v334 == 0;
                ctx.C = v334 < v332;
                ctx.V = (int)((v332 ^ v334) & (v333 ^ v334)) < 0;
                ctx.R0 = v334;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CF8u, true);
                ctx.R14 = 0x0209970Bu;
                Recomp.PushActiveCall(0x0209970Au);
                Funcs.FUN_020A2CF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209970Au)) return;
                L149:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099700u, 2, true);
                uint v335 = ctx.R0;
                ctx.Z = v335 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997A6u, true);
                    goto L156;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099700u, 9, true) + CPUTiming.FetchCycles(0x02099720u, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                ctx.R0 = ctx.R0 + ctx.R6;
                ctx.R0 = ctx.R0 + 109;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                uint v336 = ctx.R0 * ctx.R2;
                ctx.R2 = v336;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997C0u);
                ctx.R0 = 0x021A5EE8;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 14);
                ctx.R0 = ctx.R13 + 80;
                uint v337 = ctx.R0;
                uint v338 = 2;
                uint v339 = v337 + v338;
                ctx.C = v339 < v337;
                ctx.V = (int)((v337 ^ v339) & (v338 ^ v339)) < 0;
                ctx.R0 = v339;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                uint v340 = ctx.R0 & ctx.R1;
                ctx.N = (int)v340 < 0;
                ctx.Z = v340 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997A6u, true);
                    goto L156;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099720u, 4, true);
                // For each candidate that passes the mask, the object saved at sp+24 at entry is
                // queried again through offset 12. The result is kept at sp+64 and later advanced
                // by 36 before FUN_020C9374.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                // The object from sp+24 is used through its first word at offset 12, just as at
                // the start of the method.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint v341 = ctx.R1;
                ctx.R14 = 0x02099739u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v341, (v341 & 0x1u) != 0u);
                ctx.R14 = 0x02099739u;
                // The object comes from sp+24, which L0 stored from FUN_02098988, so it is the
                // same object L2 uses on the lookup path.
                Recomp.LookupFunc(v341)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099738u)) return;
                L150:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099720u, 4, true) + CPUTiming.FetchCycles(0x02099740u, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 64, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                ctx.R0 = ctx.R13 + 96;
                // FUN_020C4DF4 fills sp+96 from the object at sp+24.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4DF4u, true);
                ctx.R14 = 0x02099743u;
                Recomp.PushActiveCall(0x02099742u);
                Funcs.FUN_020C4DF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099742u)) return;
                L151:
                NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02099740u, 15, true) + CPUTiming.FetchCycles(0x02099760u, 10, true);
                // Three words are copied from sp+96 to sp+156, then from sp+156 to sp+84, using
                // two-word block moves plus one single word. sp+76 and sp+68 receive the advanced
                // pointers the block moves produce. The third word at sp+92 is then set to 0
                // before FUN_01FF909C reads the triple.
                ctx.R0 = ctx.R13 + 96;
                ctx.R2 = ctx.R13 + 156;
                ctx.R3 = ctx.R0;
                // sp+76 first holds sp+96 and then sp+104, the source address after the two-word
                // load. The third word is read through that updated address.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 76, ctx.R0);
                uint v342 = ctx.R3;
                uint v343 = v342;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(v343);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(v343 + 4);
                // These refunds match the two-word sequential loads and stores. Each must stay
                // with its own pair of memory accesses.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(v343, 2, false);
                ctx.R3 = v342 + 8;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 76, ctx.R3);
                ctx.R3 = ctx.R2;
                uint v344 = ctx.R3;
                uint v345 = v344;
                NTRModern.ARM9.Memory.Write32(v345, ctx.R0);
                NTRModern.ARM9.Memory.Write32(v345 + 4, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(v345, 2, true);
                ctx.R3 = v344 + 8;
                ctx.R0 = Loads.Word(ctx.R13 + 76);
                // sp+68 receives sp+156 and then sp+164, the destination after the two-word store.
                // R2 still holds sp+156 and becomes the source of the second copy.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 68, ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0);
                uint v346 = ctx.R3;
                uint v347 = 0;
                uint v348 = v346 + v347;
                ctx.C = v348 < v346;
                ctx.V = (int)((v346 ^ v348) & (v347 ^ v348)) < 0;
                ctx.R0 = v348;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 68, ctx.R3);
                ctx.R3 = ctx.R13 + 84;
                uint v349 = ctx.R2;
                uint v350 = v349;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(v350);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(v350 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(v350, 2, false);
                ctx.R2 = v349 + 8;
                // R12 keeps sp+84, the start of the second copy, because R3 moves on to sp+92 for
                // the third word and R12 is what is passed to FUN_01FF909C.
                ctx.R12 = ctx.R3;
                uint v351 = ctx.R3;
                uint v352 = v351;
                NTRModern.ARM9.Memory.Write32(v352, ctx.R0);
                NTRModern.ARM9.Memory.Write32(v352 + 4, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(v352, 2, true);
                ctx.R3 = v351 + 8;
                // R2 is sp+164 after the load, so the third word is copied from sp+164 to sp+92,
                // and the store that follows then puts 0 at sp+92.
                ctx.R0 = Loads.Word(ctx.R2);
                NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
                uint v353 = 0;
                ctx.N = (int)v353 < 0;
                ctx.Z = v353 == 0;
                ctx.R0 = v353;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 92, ctx.R0);
                ctx.R0 = ctx.R12;
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x02099775u;
                Recomp.PushActiveCall(0x02099774u);
                Funcs.FUN_01FF909C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099774u)) return;
                L152:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099760u, 6, true) + CPUTiming.FetchCycles(0x02099780u, 1, true);
                // The result of FUN_01FF909C is kept at sp+72, because R0 is needed for the calls
                // below.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 72, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997BCu);
                ctx.R0 = 0x021A752C;
                ctx.R1 = ctx.R13 + 108;
                // The candidate record is rebuilt from the list base and R6. R6 has to survive
                // FUN_020C4DF4 and FUN_01FF909C for this address to be right.
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                uint v354 = ctx.R0;
                uint v355 = ctx.R6;
                uint v356 = v354 + v355;
                ctx.N = (int)v356 < 0;
                ctx.Z = v356 == 0;
                ctx.C = v356 < v354;
                ctx.V = (int)((v354 ^ v356) & (v355 ^ v356)) < 0;
                ctx.R0 = v356;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2B4Cu, true);
                ctx.R14 = 0x02099783u;
                Recomp.PushActiveCall(0x02099782u);
                Funcs.FUN_020A2B4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02099782u)) return;
                L153:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099780u, 5, true);
                // The value at sp+72 times 4 (shift left by 2) and the constant 5 go to
                // FUN_020185E8. Its result becomes the second argument to FUN_020C9374.
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R1 = 5;
                // For a shift left by 2, C is bit 30 of the value before the shift. Example: 3
                // becomes 12 with C clear.
                uint v357 = ctx.R0 << 2;
                ctx.N = (int)v357 < 0;
                ctx.Z = v357 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = v357;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
                ctx.R14 = 0x0209978Du;
                Recomp.PushActiveCall(0x0209978Cu);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209978Cu)) return;
                L154:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099780u, 8, true);
                // R1 takes FUN_020185E8's result as the second argument before R0 is reused for
                // the pointer from sp+64.
                ctx.R1 = ctx.R0;
                // sp+64 is advanced by 36 and written back. FUN_020C9374 gets that pointer, the
                // FUN_020185E8 result, the candidate buffer at sp+108, and 4.
                ctx.R0 = Loads.Word(ctx.R13 + 64);
                ctx.R2 = ctx.R13 + 108;
                uint v358 = ctx.R0;
                uint v359 = 36;
                uint v360 = v358 + v359;
                ctx.C = v360 < v358;
                ctx.V = (int)((v358 ^ v360) & (v359 ^ v360)) < 0;
                ctx.R0 = v360;
                uint v361 = 4;
                ctx.N = (int)v361 < 0;
                ctx.Z = v361 == 0;
                ctx.R3 = v361;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 64, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9374u, true);
                ctx.R14 = 0x0209979Du;
                Recomp.PushActiveCall(0x0209979Cu);
                Funcs.FUN_020C9374(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209979Cu)) return;
                L155:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02099780u, 2, true);
                uint v362 = ctx.R0;
                ctx.Z = v362 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020997A6u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020997A0u, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997B8u);
                    ctx.R0 = 0x021A756C;
                    // A nonzero result appends index R7 and increments the count.
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R7));
                    ctx.R4 = ctx.R4 + 1;
                }
                L156:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020997A0u, 3, true);
                // R7 runs 0 to 18 here, and every path through the body, pass or fail, ends at
                // L156.
                ctx.R7 = ctx.R7 + 1;
                uint v363 = ctx.R7;
                uint v364 = 19;
                uint v365 = v363 - v364;
                ctx.N = (int)v365 < 0;
                ctx.V = (int)((v363 ^ v364) & (v363 ^ v365)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020996C0u, true);
                    goto L143;
                }
                // L157 writes the terminator after the last entry. An entry can itself be 0
                // (candidate index 0), so the returned count, not this byte, bounds the list.
                L157:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020997A0u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020997B8u);
                // R4 is at most 19 on each path into L157, so the zero lands in slots 0 to 19.
                // After L6 or L16, R4 is 1 and the zero lands in slot 1.
                ctx.R0 = 0x021A756C;
                ctx.R1 = 0;
                NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)(ctx.R1));
                L158:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020997A0u, 1, true);
                // The return value is the count. The add of 0 sets the flags as the CPU does. L1
                // also reaches this point, with a count of 0.
                uint v366 = ctx.R4;
                uint v367 = 0;
                uint v368 = v366 + v367;
                ctx.N = (int)v368 < 0;
                ctx.Z = v368 == 0;
                ctx.C = v368 < v366;
                ctx.V = (int)((v366 ^ v368) & (v367 ^ v368)) < 0;
                ctx.R0 = v368;
                // These are declared before the loop because the code after it reads vT6 and the
                // loop condition reads vTarget.
                uint vT4, vT5, vT6, vTarget;
                L159:
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020997A0u, 2, true);
                    // The epilogue frees the 456 local bytes, restores R3-R7 and pops the saved
                    // link into vT6. Like the prologue, the six loads are refunded as one
                    // sequential burst.
                    ctx.R13 = ctx.R13 + 456;
                    vT4 = ctx.R13;
                    vT5 = vT4;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(vT5);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(vT5 + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(vT5 + 8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(vT5 + 12);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(vT5 + 16);
                    vT6 = NTRModern.ARM9.Memory.Read32(vT5 + 20);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(vT5, 6, false);
                    // R13 ends at vT4 + 24, which equals the entry value S when this method's own
                    // prologue built the frame.
                    ctx.R13 = vT4 + 24;
                    // The branch cost to the popped address is charged before deciding how to
                    // follow it, with the Thumb flag taken from bit 0.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(vT6, (vT6 & 0x1u) != 0u);
                    // The popped link value is compared with rra, the caller's address saved at
                    // entry, with the Thumb bit cleared on both sides; a match is the ordinary
                    // return and goes to L161. Any other value is treated as a jump target. Labels
                    // inside this method are re-entered through the switch below. 0x020997B4
                    // (L159) has no case, so the loop runs the epilogue again and pops another
                    // frame.
                    if ((vT6 & ~1u) == rra)
                    {
                        goto L161;
                    }
                    // vTarget drops bit 0, so the Thumb and ARM forms of the same address pick the
                    // same label.
                    vTarget = vT6 & ~1u;
                    switch (vTarget)
                    {
                        // A popped address matching one of these resumes that block with R3 to R7
                        // just reloaded from the frame and R0 to R2 as they stand. L0 and the
                        // other call return points are not listed, so popping one of those reaches
                        // JumpError below.
                        case 0x02098F68u: goto L1;
                        case 0x02098F70u: goto L2;
                        case 0x02098F76u: goto L3;
                        case 0x02098F8Cu: goto L4;
                        case 0x02098F96u: goto L5;
                        case 0x02098FFAu: goto L6;
                        case 0x02099004u: goto L7;
                        case 0x0209900Eu: goto L8;
                        case 0x0209902Au: goto L9;
                        case 0x0209902Cu: goto L10;
                        case 0x02099036u: goto L11;
                        case 0x0209904Eu: goto L13;
                        case 0x02099082u: goto L15;
                        case 0x020990A0u: goto L17;
                        case 0x020990A2u: goto L18;
                        case 0x020990BEu: goto L19;
                        case 0x020990C0u: goto L20;
                        case 0x020990CAu: goto L21;
                        case 0x020990E2u: goto L23;
                        case 0x020990F6u: goto L25;
                        case 0x020990FCu: goto L26;
                        case 0x020990FEu: goto L27;
                        case 0x02099100u: goto L28;
                        case 0x02099122u: goto L29;
                        case 0x02099124u: goto L30;
                        case 0x0209912Eu: goto L31;
                        case 0x02099146u: goto L33;
                        case 0x0209915Au: goto L35;
                        case 0x02099162u: goto L36;
                        case 0x0209916Cu: goto L37;
                        case 0x02099188u: goto L38;
                        case 0x0209918Au: goto L39;
                        case 0x02099194u: goto L40;
                        case 0x020991ACu: goto L42;
                        case 0x020991E0u: goto L44;
                        case 0x020991E8u: goto L45;
                        case 0x020991F2u: goto L46;
                        case 0x02099228u: goto L47;
                        case 0x0209922Au: goto L48;
                        case 0x02099234u: goto L49;
                        case 0x0209924Cu: goto L51;
                        case 0x02099282u: goto L53;
                        case 0x0209928Au: goto L54;
                        case 0x02099298u: goto L56;
                        case 0x0209929Cu: goto L57;
                        case 0x020992A2u: goto L58;
                        case 0x020992A6u: goto L59;
                        case 0x020992FEu: goto L64;
                        case 0x02099304u: goto L65;
                        case 0x0209930Au: goto L66;
                        case 0x02099324u: goto L69;
                        case 0x02099332u: goto L71;
                        case 0x02099336u: goto L72;
                        case 0x02099338u: goto L73;
                        case 0x020993A2u: goto L79;
                        case 0x020993BEu: goto L80;
                        case 0x020993C0u: goto L81;
                        case 0x020993CAu: goto L82;
                        case 0x020993E2u: goto L84;
                        case 0x0209942Cu: goto L88;
                        case 0x02099434u: goto L89;
                        case 0x02099444u: goto L91;
                        case 0x0209944Au: goto L92;
                        case 0x0209944Eu: goto L93;
                        case 0x02099480u: goto L94;
                        case 0x02099482u: goto L95;
                        case 0x02099486u: goto L96;
                        case 0x02099488u: goto L97;
                        case 0x020994A2u: goto L100;
                        case 0x020994B0u: goto L102;
                        case 0x020994B6u: goto L104;
                        case 0x020994B8u: goto L105;
                        case 0x020994BAu: goto L106;
                        case 0x020994C0u: goto L107;
                        case 0x020994C4u: goto L108;
                        case 0x020994C6u: goto L109;
                        case 0x020994D2u: goto L110;
                        case 0x020994F0u: goto L111;
                        case 0x020994F2u: goto L112;
                        case 0x020994FCu: goto L113;
                        case 0x02099514u: goto L115;
                        case 0x02099540u: goto L117;
                        case 0x0209956Eu: goto L120;
                        case 0x0209957Au: goto L121;
                        case 0x0209958Au: goto L122;
                        case 0x0209958Cu: goto L123;
                        case 0x0209961Eu: goto L132;
                        case 0x0209963Cu: goto L133;
                        case 0x0209963Eu: goto L134;
                        case 0x02099648u: goto L135;
                        case 0x02099660u: goto L137;
                        case 0x020996AAu: goto L141;
                        case 0x020996B6u: goto L142;
                        case 0x020996C0u: goto L143;
                        case 0x020996DCu: goto L144;
                        case 0x020996DEu: goto L145;
                        case 0x020996E8u: goto L146;
                        case 0x02099700u: goto L148;
                        case 0x02099738u: goto L150;
                        case 0x020997A6u: goto L156;
                        case 0x020997ACu: goto L157;
                        case 0x020997B2u: goto L158;
                    }
                } while (vTarget == 0x020997B4u);
                // A target that falls inside this routine but has no label is fatal. 0x02098F26 +
                // 0x89E = 0x020997C4, so popped addresses 0x02098F26 through 0x020997C3 throw
                // JumpError. The subtraction is unsigned, so an address below 0x02098F26 wraps to
                // a large value and passes on to the runtime.
                if ((vT6 & ~1u) - 0x02098F26u < 0x89Eu)
                {
                    throw Recomp.JumpError("FUN_02098F24", 0x020997B6u, vT6);
                }
                // For targets outside the routine, R14 is captured before IndirectJump runs.
                // TailJump then receives it together with rra.
                uint vR14 = ctx.R14;
                Recomp.IndirectJump(ctx, vT6);
                // When TailJump returns, execution falls into L161, so the CPSR Thumb bit is
                // rebuilt from vT6 on this path as well.
                Recomp.TailJump(ctx, vR14, rra);
                // CPSR bit 5 is the ARM Thumb state bit. It is rebuilt from bit 0 of the return
                // address and the other bits are kept. Every branch-and-link value written in this
                // method has bit 0 set.
                L161:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (vT6 & 1u) << 5, 0xFF);
            }
        }
    }
}
