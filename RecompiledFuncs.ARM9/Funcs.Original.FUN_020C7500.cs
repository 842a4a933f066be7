/*
 * Runs an ARM9 Thumb routine on a shared register context. It takes an object pointer in R0 and
 * two more pointers in R1 and R2, builds a 48-byte stack frame with two pairs of local words, and
 * writes derived values into the object at offsets 0x94 to 0xB0. A byte read through the object's
 * word at 104 picks one of two paths. Both paths first call FUN_02095118 on the object's block at
 * 0xA0. One path then also sets one component of the block at 0xA0/0xA4 to a fixed value and
 * scales the other through FUN_01FF8F20, FUN_020185C8 and a rounding shift by 12. Both paths then
 * merge, keep the larger of two values in 0x9C and 0xA8, make a virtual call, and update the
 * structure it returns. Each block adds its cycles to Scheduler.Cycles, and each call is bracketed
 * so an unwind can leave and later re-enter at the address just after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs arrive in ctx.R0, R1 and R2, and the prologue moves them into R4, R6 and R5
            /// so they survive the calls below. R4 stays the object pointer to the end, while R5
            /// and R6 are later reused for other values.
            /// </summary>
            public static void FUN_020C7500(RecompContext ctx)
            {
                // Entry is noted before the resume check, so it is recorded both on a normal call
                // and on re-entry during an unwind.
                Recomp.NoteEntry(0x020C7500u);
                // The caller's return address with bit 0 cleared. The epilogue compares the
                // address popped from the frame against it to tell an ordinary return from a
                // changed one.
                var __alt = ctx.R14 & ~1u;
                // When an unwind is being resumed, the prologue is skipped and control jumps to
                // the label for the recorded address. Each listed address is either the
                // instruction after a call or a branch target, and they are tried in order until
                // one matches. With no match, execution goes on into the normal prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C7512u)) goto L0;
                    if (Recomp.TakePendingResume(0x020C756Au)) goto L1;
                    if (Recomp.TakePendingResume(0x020C7570u)) goto L2;
                    if (Recomp.TakePendingResume(0x020C7576u)) goto L3;
                    if (Recomp.TakePendingResume(0x020C7582u)) goto L4;
                    if (Recomp.TakePendingResume(0x020C7592u)) goto L5;
                    if (Recomp.TakePendingResume(0x020C759Au)) goto L6;
                    if (Recomp.TakePendingResume(0x020C75A4u)) goto L7;
                    if (Recomp.TakePendingResume(0x020C75AEu)) goto L8;
                    if (Recomp.TakePendingResume(0x020C75B8u)) goto L9;
                    if (Recomp.TakePendingResume(0x020C75C2u)) goto L10;
                    if (Recomp.TakePendingResume(0x020C75D4u)) goto L11;
                    if (Recomp.TakePendingResume(0x020C75D6u)) goto L12;
                    if (Recomp.TakePendingResume(0x020C75F0u)) goto L13;
                    if (Recomp.TakePendingResume(0x020C75FCu)) goto L14;
                    if (Recomp.TakePendingResume(0x020C761Cu)) goto L15;
                    if (Recomp.TakePendingResume(0x020C7626u)) goto L16;
                    if (Recomp.TakePendingResume(0x020C762Au)) goto L17;
                    if (Recomp.TakePendingResume(0x020C7644u)) goto L18;
                    if (Recomp.TakePendingResume(0x020C7650u)) goto L19;
                    if (Recomp.TakePendingResume(0x020C766Eu)) goto L20;
                    if (Recomp.TakePendingResume(0x020C7690u)) goto L21;
                    if (Recomp.TakePendingResume(0x020C769Cu)) goto L22;
                    if (Recomp.TakePendingResume(0x020C76BCu)) goto L23;
                    if (Recomp.TakePendingResume(0x020C76C2u)) goto L24;
                    if (Recomp.TakePendingResume(0x020C76D2u)) goto L25;
                    if (Recomp.TakePendingResume(0x020C76DAu)) goto L26;
                    if (Recomp.TakePendingResume(0x020C76E2u)) goto L27;
                    if (Recomp.TakePendingResume(0x020C76F4u)) goto L28;
                    if (Recomp.TakePendingResume(0x020C76FCu)) goto L29;
                    if (Recomp.TakePendingResume(0x020C7706u)) goto L30;
                    if (Recomp.TakePendingResume(0x020C7712u)) goto L31;
                    if (Recomp.TakePendingResume(0x020C7724u)) goto L32;
                    if (Recomp.TakePendingResume(0x020C7732u)) goto L33;
                    if (Recomp.TakePendingResume(0x020C774Eu)) goto L34;
                }
                // The fetch cost of the block's first 9 instructions is added up front, and
                // scheduler events run as soon as the total reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7500u, 9, true);
                Recomp.NoteBlock(ctx, 0x020C7500u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C7500u);

                // Emulates a push of R4–R7 and LR into 20 bytes below the old SP, lowest register
                // at the lowest address, then reserves 28 more bytes for locals, 48 in all. Locals
                // used below are [SP+0] as an outgoing fifth argument, the pair [SP+4]/[SP+8] and
                // the pair [SP+16]/[SP+20].
                var oldSP = ctx.R13;
                ctx.R13 -= 20u;
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                Memory.Write32(ctx.R13 + 8, ctx.R6);
                Memory.Write32(ctx.R13 + 12, ctx.R7);
                Memory.Write32(ctx.R13 + 16, ctx.R14);
                // The five stores go to consecutive words, so the sequential-access saving is
                // taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
                ctx.R13 = oldSP - 20u;
                ctx.R13 -= 28u;
                // R4 keeps the first argument and R6 the second; R0 and R1 are needed for the call
                // below.
                ctx.R4 = ctx.R0;
                ctx.R6 = ctx.R1;
                { 
                    var __a = ctx.R2;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (0u ^ __r)) >> 31) != 0;
                    ctx.R5 = __r;
                }
                // FUN_02019D10 gets the address of the local pair at [SP+16] and the count 12 in
                // R1. Twelve bytes from SP+16 run up to the end of the 28-byte local area.
                ctx.R0 = ctx.R13 + 16u;
                ctx.R1 = 0u + 12u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10u, true);
                // The link register gets the address after the call with bit 0 set: 34370835 is
                // 0x020C7513, which is 0x020C7512 | 1, the same address PushActiveCall and the
                // resume check use. Every call below follows this pattern.
                ctx.R14 = 34370835u;
                Recomp.PushActiveCall(0x020C7512u);
                Funcs.FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and is not meant to resume at this address, the
                // function returns at once so the unwind keeps moving up the call chain.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7512u)) return;

                // L0: fills the local pair with the second pointer's fields minus the first's:
                // [SP+16] = R5[36] − R6[36] and [SP+20] = R5[40] − R6[40]. The order matters
                // because R1 and R0 still hold R6[36] and R6[40] when they are stored into the
                // object at 148 and 152.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7500u, 7, true) + CPUTiming.FetchCycles(0x020C7520u, 16, true) + CPUTiming.FetchCycles(0x020C7540u, 2, true);
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                ctx.R1 = Loads.Word(ctx.R6 + 36);
                ctx.R0 -= ctx.R1;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R5 + 40);
                ctx.R0 = Loads.Word(ctx.R6 + 40);
                ctx.R2 -= ctx.R0;
                Memory.Write32(ctx.R13 + 20, ctx.R2);
                ctx.R2 = ctx.R4;
                ctx.R2 += 148u;
                Memory.Write32(ctx.R2, ctx.R1);
                ctx.R1 = ctx.R4;
                ctx.R1 += 152u;
                Memory.Write32(ctx.R1, ctx.R0);
                // 2 << 14 is 0x8000, so the object's word at 156 becomes R6[44] + 32768.
                ctx.R0 = 2u;
                ctx.R1 = Loads.Word(ctx.R6 + 44);
                ctx.R0 <<= 14;
                ctx.R1 += ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 += 156u;
                Memory.Write32(ctx.R0, ctx.R1);
                // Reads the byte at offset 8 of the structure that the object's word at 104 points
                // to. This byte decides which path runs below.
                ctx.R0 = Loads.Word(ctx.R4 + 104);
                ctx.R0 = Memory.Read8(ctx.R0 + 8);
                { 
                    var __a = ctx.R0;
                    var __b = 31u;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7570u, true);
                    goto L2;
                }
                
                // R1 = byte − 22. A negative result means the byte is below 22, and control falls
                // into L1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7540u, 3, true);
                ctx.R1 = ctx.R0;
                ctx.R1 -= 22u;
                ctx.N = (int)ctx.R1 < 0;
                if (ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C756Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7540u, 6, true);
                    // Bytes 22 to 31 index a table of signed halfwords at 0x020C7556 + 2·(byte −
                    // 22), and each entry is added to 0x020C7558. For byte 25 the entry read is at
                    // 0x020C755C.
                    ctx.R1 <<= 1;
                    ctx.R1 += 0x020C7550u;
                    ctx.R1 = Loads.Halfword(ctx.R1 + 6);
                    ctx.R1 <<= 16;
                    ctx.R1 = (uint)((int)ctx.R1 >> 16);
                    var __t = 0x020C7558u + ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__t, true);
                    // Only two targets are handled here, L3 and L21. Any other computed target
                    // throws a switch error that names this function and the table-jump address.
                    switch (__t & ~1u)
                    {
                        case 0x020C7576u: goto L3;
                        case 0x020C7690u: goto L21;
                    }
                    throw Recomp.SwitchError("FUN_020C7500", 0x020C7554u, __t);
                }

                // L1: a byte below 22 takes the L3 path only if it is zero; any other value takes
                // the L21 path.
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7560u, 2, true);
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7576u, true);
                    goto L3;
                }
                
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7560u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7690u, true);
                goto L21;
                
                // L2: a byte above 31 takes the L3 path only if it equals 43, by falling into L3;
                // all other values go to L21.
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7560u, 2, true);
                ctx.Z = ctx.R0 - 43u == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7576u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7560u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7690u, true);
                    goto L21;
                }
                
                // L3: FUN_02095118 gets the object's block at 0xA0 in R0 and the second pointer's
                // field at 36 in R1. The add sets all four flags, as a flag-setting add would.
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7560u, 5, true) + CPUTiming.FetchCycles(0x020C7580u, 1, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                ctx.R0 += 0x000000A0u;
                { 
                    var __a = ctx.R1;
                    var __b = 36u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
                ctx.R14 = 34370947u;
                Recomp.PushActiveCall(0x020C7582u);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7582u)) return;

                // L4: FUN_01FF8FC0 gets the object's blocks at 0xA0 and 0x94 and the local pair at
                // [SP+16]. R6 holds SP+16 from here, so L5 can pass the same address again.
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7580u, 8, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                ctx.R6 = ctx.R13 + 16u;
                ctx.R0 += 0x000000A0u;
                ctx.R1 += 0x00000094u;
                { 
                    var __a = ctx.R6;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 34370963u;
                Recomp.PushActiveCall(0x020C7592u);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7592u)) return;

                // L5: FUN_02095118 gets the pair at [SP+4] in R0 and the pair at [SP+16] in R1.
                // The words at [SP+4] and [SP+8] are read after this call.
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7580u, 4, true);
                ctx.R0 = ctx.R13 + 4u;
                { 
                    var __a = ctx.R6;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
                ctx.R14 = 34370971u;
                Recomp.PushActiveCall(0x020C759Au);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C759Au)) return;

                // L6 and L7: a zero in [SP+16] or [SP+20] is replaced by 1, so neither component
                // is zero when passed in R1 to FUN_01FF8F20 below.
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7580u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                { 
                    var __a = ctx.R0;
                    ctx.Z = __a == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C75A4u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 2, true);
                    ctx.R0 = 1u;
                    Memory.Write32(ctx.R13 + 16, ctx.R0);
                }

                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                { 
                    var __a = ctx.R0;
                    ctx.Z = __a == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C75AEu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 2, true);
                    ctx.R0 = 1u;
                    Memory.Write32(ctx.R13 + 20, ctx.R0);
                }

                // L8 and L9: [SP+4] and [SP+8] are replaced by their absolute values. N == V after
                // comparing with zero means the signed value is at least zero. Negating 0x80000000
                // gives 0x80000000 again.
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C75B8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 2, true);
                    ctx.R0 = 0u - ctx.R0;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                }

                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C75C2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75A0u, 1, true) + CPUTiming.FetchCycles(0x020C75C0u, 1, true);
                    ctx.R0 = 0u - ctx.R0;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                }

                // L10: if |[SP+4]| < |[SP+8]| (signed), control goes to L15, where the component
                // at 0xA4 is set to a fixed value. Otherwise the component at 0xA0 is set here.
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75C0u, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                { 
                    var __a = ctx.R1;
                    var __b = ctx.R0;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C761Cu, true);
                    goto L15;
                }
                
                // The sign of [SP+16] picks the fixed value for 0xA0. A negative sign gives
                // 4294762496, which as a signed word is −204800 (−0x32000). Zero or positive falls
                // into L11, which gives 1253376 (0x132000). Both are literal words, and their load
                // is charged through ReadWordCycles.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75C0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C75D4u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75C0u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7754u);
                    ctx.R1 = 4294762496u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C75D6u, true);
                    goto L12;
                }
                
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75C0u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7758u);
                ctx.R1 = 1253376u;

                // L12: stores the chosen value at 0xA0, then passes (word at 0xA0 − word at 0x94)
                // in R0 and [SP+16] in R1 to FUN_01FF8F20. The subtraction sets N, Z, C and V as a
                // SUBS would.
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75C0u, 5, true) + CPUTiming.FetchCycles(0x020C75E0u, 8, true);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A0u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A0u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x00000094u;
                ctx.R0 = Loads.Word(ctx.R0);
                { 
                    var __a = ctx.R1;
                    var __b = ctx.R0;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __a >= __b;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                Scheduler.Cycles += 2;
                ctx.R14 = 34371057u;
                Recomp.PushActiveCall(0x020C75F0u);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C75F0u)) return;

                // L13: the R0 result is copied to R2 and R3 gets its sign by an arithmetic shift
                // of 31, giving a 64-bit signed value in R3:R2. [SP+20] is sign-extended the same
                // way into R1:R0 for FUN_020185C8.
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75E0u, 6, true);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R2 = __r;
                }
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R3 = (uint)((int)ctx.R2 >> 31);
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                { 
                    var __a = ctx.R1;
                    ctx.N = (int)__a < 0;
                    ctx.Z = __a == 0u;
                    // C takes bit 30 of the shifted value, which is the last bit an arithmetic
                    // shift right by 31 moves out.
                    ctx.C = (ctx.R0 & 1u << 30) != 0;
                }
                // The false flag charges this jump as a non-Thumb target, unlike the calls above.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 34371069u;
                Recomp.PushActiveCall(0x020C75FCu);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C75FCu)) return;

                // L14: treats R1:R0 as a 64-bit value, adds 0x800 (2 << 10) with the carry going
                // into the high word, and keeps bits 12 to 43. This is a shift right by 12 that
                // rounds halves up. For example, 0:0x3800 becomes 0x4000 >> 12 = 4, and 1:0
                // becomes 1 << 20. R6 is set to zero for the add-with-carry, so it no longer holds
                // SP+16.
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C75E0u, 2, true) + CPUTiming.FetchCycles(0x020C7600u, 14, true);
                ctx.R3 = 2u;
                ctx.R2 = ctx.R4;
                ctx.R2 += 0x00000098u;
                ctx.R6 = 0u;
                ctx.R3 <<= 10;
                { 
                    var __a = ctx.R0;
                    var __b = ctx.R3;
                    var __r = __a + __b;
                    ctx.C = __r < __a;
                    ctx.R3 = __r;
                }
                ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R3 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R4;
                // The word at 0x98 is added to the scaled result, which is stored as the other
                // component at 0xA4.
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R0 += 0x000000A4u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C766Eu, true);
                goto L20;
                
                // L15 mirrors the L10 branch for the second component. The sign of [SP+20] picks
                // the value for 0xA4: a negative sign gives −204800 again, otherwise L16 gives 242
                // << 12 = 991232 (0xF2000).
                L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7600u, 2, true) + CPUTiming.FetchCycles(0x020C7620u, 1, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7626u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7620u, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7754u);
                    ctx.R1 = 4294762496u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C762Au, true);
                    goto L17;
                }
                
                L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7620u, 2, true);
                ctx.R1 = 242u;
                ctx.R1 <<= 12;

                // L17: the same steps as L12 on the other axis. (word at 0xA4 − word at 0x98) and
                // [SP+20] go to FUN_01FF8F20.
                L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7620u, 11, true) + CPUTiming.FetchCycles(0x020C7640u, 2, true);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A4u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A4u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x00000098u;
                ctx.R0 = Loads.Word(ctx.R0);
                { 
                    var __a = ctx.R1;
                    var __b = ctx.R0;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __a >= __b;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                Scheduler.Cycles += 2;
                ctx.R14 = 34371141u;
                Recomp.PushActiveCall(0x020C7644u);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7644u)) return;

                // L18: the result is sign-extended into R3:R2 and [SP+16] into R1:R0 for
                // FUN_020185C8.
                L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7640u, 6, true);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R2 = __r;
                }
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R3 = (uint)((int)ctx.R2 >> 31);
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                { 
                    var __a = ctx.R1;
                    ctx.N = (int)__a < 0;
                    ctx.Z = __a == 0u;
                    ctx.C = (ctx.R0 & 1u << 30) != 0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 34371153u;
                Recomp.PushActiveCall(0x020C7650u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7650u)) return;

                // L19: the same rounding shift by 12 as L14. The word at 0x94 is added and the
                // result is stored at 0xA0.
                L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7640u, 8, true) + CPUTiming.FetchCycles(0x020C7660u, 7, true);
                ctx.R3 = 2u;
                ctx.R2 = ctx.R4;
                ctx.R2 += 0x00000094u;
                ctx.R6 = 0u;
                ctx.R3 <<= 10;
                { 
                    var __a = ctx.R0;
                    var __b = ctx.R3;
                    var __r = __a + __b;
                    ctx.C = __r < __a;
                    ctx.R3 = __r;
                }
                ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R3 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R0 += 0x000000A0u;
                Memory.Write32(ctx.R0, ctx.R1);

                // L20: rebuilds the local pair from the updated blocks, [SP+16] = [0xA0] − [0x94]
                // and [SP+20] = [0xA4] − [0x98], then skips L21's call and joins at L22.
                L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7660u, 9, true) + CPUTiming.FetchCycles(0x020C7680u, 8, true);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A0u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x00000094u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A4u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x00000098u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C769Cu, true);
                goto L22;
                
                // L21: the path for the other byte values. Only the FUN_02095118 call on 0xA0 and
                // the second pointer's field at 36 is made, and the local pair keeps the
                // differences from L0.
                L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7680u, 6, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                ctx.R0 += 0x000000A0u;
                { 
                    var __a = ctx.R1;
                    var __b = 36u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
                ctx.R14 = 34371229u;
                Recomp.PushActiveCall(0x020C769Cu);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C769Cu)) return;

                // L22: sets 0xA8 to R5[44] + 0x8000 and compares it signed with the word at 0x9C.
                // Both fields end up holding the larger value. For example, with 0x9C at 0x9000
                // and a new value of 0xA000, L23 writes 0xA000 to 0x9C. With 0x9C at 0xB000, 0xA8
                // is overwritten with 0xB000.
                L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7680u, 2, true) + CPUTiming.FetchCycles(0x020C76A0u, 10, true);
                ctx.R0 = 2u;
                ctx.R1 = Loads.Word(ctx.R5 + 44);
                ctx.R0 <<= 14;
                ctx.R2 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x000000A8u;
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x0000009Cu;
                ctx.R1 = Loads.Word(ctx.R0);
                { 
                    var __a = ctx.R1;
                    var __b = ctx.R2;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C76BCu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76A0u, 4, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 += 0x000000A8u;
                    Memory.Write32(ctx.R0, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C76C2u, true);
                    goto L24;
                }
                
                L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76A0u, 2, true) + CPUTiming.FetchCycles(0x020C76C0u, 1, true);
                ctx.R0 = ctx.R4;
                ctx.R0 += 0x0000009Cu;
                Memory.Write32(ctx.R0, ctx.R2);

                // L24: the same FUN_01FF8FC0 call as L4. R6 is again SP+16 and is passed as R0 to
                // FUN_02099890 after the virtual call.
                L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76C0u, 8, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R4;
                ctx.R6 = ctx.R13 + 16u;
                ctx.R0 += 0x000000A0u;
                ctx.R1 += 0x00000094u;
                { 
                    var __a = ctx.R6;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 34371283u;
                Recomp.PushActiveCall(0x020C76D2u);
                Funcs.FUN_01FF8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C76D2u)) return;

                // L25: virtual call. The object's first word points to a table, and the function
                // address is read from offset 12 of that table. LookupFunc maps the address to
                // code, and bit 0 of the address decides whether the jump is charged as a Thumb
                // target.
                L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76C0u, 4, true);
                { 
                    var __a = ctx.R4;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                var __n34 = ctx.R1;
                ctx.R14 = 34371291u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__n34, (__n34 & 1u) != 0);
                ctx.R14 = 34371291u;
                Recomp.LookupFunc(__n34)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C76DAu)) return;

                // L26: R5 now holds the pointer returned by the virtual call and stays that way to
                // the end. FUN_02099890 gets the pair at [SP+16].
                L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76C0u, 3, true) + CPUTiming.FetchCycles(0x020C76E0u, 1, true);
                ctx.R5 = ctx.R0;
                { 
                    var __a = ctx.R6;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02099890u, true);
                ctx.R14 = 34371299u;
                Recomp.PushActiveCall(0x020C76E2u);
                Funcs.FUN_02099890(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C76E2u)) return;

                // L27: stores the result at 0xAC. A zero result is replaced by 1, so the field is
                // not left at zero.
                L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76E0u, 5, true);
                ctx.R1 = ctx.R4;
                ctx.R1 += 0x000000ACu;
                Memory.Write32(ctx.R1, ctx.R0);
                { 
                    var __a = ctx.R0;
                    var __b = 0u;
                    var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __a >= __b;
                    ctx.V = (sbyte)(((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C76F4u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76E0u, 4, true);
                    ctx.R0 = ctx.R4;
                    ctx.R1 = 1u;
                    var __bc35 = ctx.R0;
                    var __ba35 = 0u + 172u;
                    var __result35 = __bc35 + __ba35;
                    ctx.N = (int)__result35 < 0;
                    ctx.Z = __result35 == 0u;
                    ctx.C = __result35 < __bc35;
                    ctx.V = (sbyte)(((__bc35 ^ __result35) & (__ba35 ^ __result35)) >> 31) != 0;
                    ctx.R0 = __result35;
                    Memory.Write32(ctx.R0, ctx.R1);
                }

                // L28: FUN_01FF90FC gets both local pairs, [SP+16] in R0 and [SP+4] in R1.
                L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76E0u, 4, true);
                ctx.R0 = ctx.R13 + 16u;
                ctx.R1 = ctx.R13 + 4u;
                Scheduler.Cycles += 2;
                ctx.R14 = 34371325u;
                Recomp.PushActiveCall(0x020C76FCu);
                Funcs.FUN_01FF90FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C76FCu)) return;

                // L29: FUN_01FF87CC gets the returned pointer in R0, [SP+8] in R1 and [SP+4] in
                // R2. Note that the two words are passed in reverse order.
                L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C76E0u, 2, true) + CPUTiming.FetchCycles(0x020C7700u, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                { 
                    var __a = ctx.R5;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 34371335u;
                Recomp.PushActiveCall(0x020C7706u);
                Funcs.FUN_01FF87CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7706u)) return;

                // L30: FUN_02095118 gets the returned structure's field at 36 in R0 and the
                // object's block at 148 in R1.
                L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7700u, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.R0 += 0x00000024u;
                { 
                    var __a = ctx.R1;
                    var __b = 148u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R1 = __r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
                ctx.R14 = 34371347u;
                Recomp.PushActiveCall(0x020C7712u);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7712u)) return;

                // L31: five-argument call to FUN_01FF877C. R0 and R1 both get the returned
                // pointer, R2 gets 0x1000, R3 gets 4294963200 (−4096 as a signed word), and 0x1000
                // again goes at [SP+0]. R7 keeps 0x1000 so that L33 can derive its rounding
                // constant from it.
                L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7700u, 7, true) + CPUTiming.FetchCycles(0x020C7720u, 2, true);
                ctx.R7 = 1u;
                ctx.R7 <<= 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C775Cu);
                ctx.R3 = 4294963200u;
                Memory.Write32(ctx.R13 + 0, ctx.R7);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                { 
                    var __a = ctx.R7;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R2 = __r;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 34371365u;
                Recomp.PushActiveCall(0x020C7724u);
                Funcs.FUN_01FF877C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7724u)) return;

                // L32: the returned structure's word at 32 is sign-extended into R1:R0 and passed
                // to FUN_020185C8 with R3:R2 = 0:410. R6 is cleared so it can act as zero in the
                // add-with-carry that follows.
                L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7720u, 7, true);
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C7760u);
                ctx.R2 = 410u;
                var __n36 = (uint)((int)ctx.R0 >> 31);
                ctx.C = (ctx.R0 & 1u << 30) != 0;
                ctx.R1 = __n36;
                ctx.R3 = 0u;
                { 
                    var __a = 0u;
                    ctx.N = (int)__a < 0;
                    ctx.Z = __a == 0u;
                    ctx.R6 = __a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 34371379u;
                Recomp.PushActiveCall(0x020C7732u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C7732u)) return;

                L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C7720u, 7, true) + CPUTiming.FetchCycles(0x020C7740u, 7, true);
                // R7 >> 1 is 0x800, giving the same round-half-up shift by 12 as L14. The result
                // is written back into the returned structure's word at 32.
                ctx.R2 = ctx.R7 >> 1;
                { 
                    var __a = ctx.R0;
                    var __b = ctx.R2;
                    var __r = __a + __b;
                    ctx.C = __r < __a;
                    ctx.R2 = __r;
                }
                ctx.R1 = ctx.R1 + ctx.R6 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R4;
                Memory.Write32(ctx.R5 + 32, ctx.R1);
                // The object's word at 0xB0 is cleared, then FUN_020C4CEC is called with the
                // object and 0.
                ctx.R0 += 0x000000B0u;
                Memory.Write32(ctx.R0, ctx.R6);
                { 
                    var __a = ctx.R4;
                    var __b = 0u;
                    var __r = __a + __b;
                    ctx.C = __r < __a;
                    ctx.V = (sbyte)(((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    ctx.R0 = __r;
                }
                ctx.R1 = 0u;
                { 
                    var __a = ctx.R1;
                    ctx.N = (int)__a < 0;
                    ctx.Z = __a == 0u;
                    ctx.R1 = __a;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4CECu, true);
                ctx.R14 = 34371407u;
                Recomp.PushActiveCall(0x020C774Eu);
                Funcs.FUN_020C4CEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C774Eu)) return;

                // L34: epilogue. It drops the 28 bytes of locals, restores R4–R7, and reads the
                // return address from the frame, moving SP past the 20 saved bytes.
                L34:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C7740u, 2, true);
                ctx.R13 += 28u;
                var __ls37 = ctx.R13;
                var __a37 = __ls37;
                ctx.R4 = Memory.Read32(__a37);
                ctx.R5 = Memory.Read32(__a37 + 4);
                ctx.R6 = Memory.Read32(__a37 + 8);
                ctx.R7 = Memory.Read32(__a37 + 12);
                var __v37 = (uint)Memory.Read32(__a37 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a37, 5, false);
                ctx.R13 = __ls37 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v37, (__v37 & 1u) != 0);
                // If the return address from the frame matches the one the caller passed in, no
                // dispatch is needed. Otherwise the address is treated as a jump, and known
                // addresses inside this function go to their labels.
                if ((__v37 & 0xFFFFFFFEu) != __alt) {
                switch (__v37 & ~1u)
                {
                    case 0x020C756Au: goto L1;
                    case 0x020C7570u: goto L2;
                    case 0x020C7576u: goto L3;
                    case 0x020C75A4u: goto L7;
                    case 0x020C75AEu: goto L8;
                    case 0x020C75B8u: goto L9;
                    case 0x020C75C2u: goto L10;
                    case 0x020C75D4u: goto L11;
                    case 0x020C75D6u: goto L12;
                    case 0x020C761Cu: goto L15;
                    case 0x020C7626u: goto L16;
                    case 0x020C762Au: goto L17;
                    case 0x020C766Eu: goto L20;
                    case 0x020C7690u: goto L21;
                    case 0x020C769Cu: goto L22;
                    case 0x020C76BCu: goto L23;
                    case 0x020C76C2u: goto L24;
                    case 0x020C76DAu: goto L26;
                    case 0x020C76F4u: goto L28;
                }
                // Any other address from 0x020C7502 up to 0x020C7763 (0x020C7502 + 610 is
                // 0x020C7764) throws a jump error. Addresses outside that range are handed to
                // IndirectJump.
                if ((__v37 & ~1u) - 0x020C7502u < 610u) throw Recomp.JumpError("FUN_020C7500", 0x020C7750u, __v37);
                // R14 is saved before the jump so TailJump receives the link register as it was
                // beforehand, together with __alt.
                var __r14 = ctx.R14;
                Recomp.IndirectJump(ctx, __v37);
                Recomp.TailJump(ctx, __r14, __alt);
                }
                // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address as it
                // stands here.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (__v37 & 1u) << 5, 0xFF);
            }
        }
    }
}
